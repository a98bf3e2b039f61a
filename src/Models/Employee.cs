/*
 * Adds identity, HR dates, role and department lists and a set of permission checks to the name
 * and contact fields of EmployeeBase. Most checks ask whether any entry in Roles or Departments
 * has an exact, case-sensitive name, or has DepartmentID 3. Some also compare EmployeeID with
 * fixed values, and the DEVELOPER role satisfies several of them. The constructor fills Roles and
 * Departments with empty lists so the checks can run on a new instance, while DivisionAccess stays
 * null until it is assigned. CalculateYearsAtKS stores its result back into YearsAtKS, and
 * HealthCheck tests DomainUser against the keys of GlobalConstants.DomainPrefixes.
 */
using CalriTra.Classes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalriTra.Models
{
    public class Employee : EmployeeBase
    {
        public int ID { get; set; }
        public string FullName
        {
            get
            {
                // A null FirstName or LastName concatenates as empty, so FirstName "Ann" with a
                // null LastName gives "Ann " with a trailing space.
                return FirstName + ' ' + LastName;
            }
        }
        public string DomainUser { get; set; }
        public string EmployeeID { get; set; }
        public string Status { get; set; }
        public System.DateTime? HireDate { get; set; }
        public int YearsAtKS { get; set; }
        public List<Role> Roles { get; set; }
        public enum StatusEnum { Active, Inactive }
        public bool RolesHaveBeenSet { get; set; }
        public bool DepartmentsHaveBeenSet { get; set; }
        public bool DivisionsHaveBeenSet { get; set; }
        public System.DateTime? DOB { get; set; }
        public string NewRepFlag { get; set; }
        public string Team { get; set; }
        public string TeamLeader { get; set; }
        public System.DateTime? TerminationDate { get; set; }
        public string RSGManager { get; set; }
        public string ADPNumber { get; set; }
        public string GMGroup { get; set; }
        public bool IsSalesRep { get; set; }

        public List<Department> Departments { get; set; }
        public List<string> DivisionAccess { get; set; }

        public Employee()
        {
            Roles = new List<Role>();
            Departments = new List<Department>();
        }

        /// <summary>
        /// Counts whole years of service by taking the difference in calendar years and subtracting
        /// one if this year's anniversary has not yet come. Example: hired in September and today
        /// is June nine calendar years later, so 9 becomes 8. With no HireDate, the stored
        /// YearsAtKS is returned unchanged.
        /// </summary>
        public int CalculateYearsAtKS()
        {
            if (HireDate.HasValue)
            {
                var today = DateTime.Today;
                var yearsOfService = today.Year - HireDate.Value.Year;
                if (HireDate.Value.Date > today.AddYears(-yearsOfService)) yearsOfService--;
                YearsAtKS = yearsOfService;
            }
            return YearsAtKS;
        }

        public bool IsCSG()
        {
            // Holding the DEVELOPER role counts as CSG even without the CSG department.
            if (Roles.Any(r => r.RoleName == "DEVELOPER") || Departments.Any(d => d.DepartmentName == "CSG"))
                return true;
            return false;
        }

        public bool IsCSGSalesPerson()
        {
            if (Roles.Any(r => r.RoleName == "CSG SALESPERSON"))
                return true;
            return false;
        }

        public bool IsRSG()
        {
            if (Departments.Any(d => d.DepartmentName == "RSG"))
                return true;
            return false;
        }

        public bool IsIT()
        {
            if (Departments.Any(d => d.DepartmentName == "IT"))
                return true;
            return false;
        }

        public bool IsSpecialty()
        {
            if (Roles.Any(r => r.RoleName == "DEVELOPER") || Departments.Any(d => d.DepartmentName == "Specialty"))
                return true;
            return false;
        }

        public bool ISARCoordinator()
        {
            if (Roles.Any(r => r.RoleName == "DEVELOPER") || Roles.Any(d => d.RoleName == "AR COORDINATOR"))
                return true;
            return false;
        }

        public bool IsDeveloper()
        {
            if (Roles.Any(r => r.RoleName == "DEVELOPER"))
                return true;
            return false;
        }

        public bool CanOverrideDailyLimit()
        {
            // For anyone IsCSG accepts, developers included, only the listed EmployeeIDs pass.
            // Because of the else-if, department ID 3 is checked only for everyone else, so a CSG
            // member in that department who is not listed gets false.
            if (IsCSG())
            {
                if (EmployeeID == "1725" || EmployeeID == "0484" || EmployeeID == "1879" || EmployeeID =="4027")
                    return true;
            }
            else if (Departments.Any(d => d.DepartmentID == 3))
            {
                return true;
            }
            return false;
        }

        public bool CanOverrideFridgeMinimum()
        {
            // Here the listed IDs and department ID 3 are each enough on their own, unlike in
            // CanOverrideDailyLimit.
            if (EmployeeID == "1708" || EmployeeID == "1773")
                return true;
            else if (Departments.Any(dept => dept.DepartmentID == 3))
            {
                return true;
            }
            return false;
        }

        public bool IsCoordinator()
        {
            // The list is rebuilt on each call, and any one matching role name is enough.
            List<string> allowedUsers = new List<string> { "ADMIN", "DEVELOPER", "SPECIALTY COORDINATOR", "RSG COORDINATOR", "CSG COORDINATOR" };
            return Roles.Any(r => allowedUsers.Contains(r.RoleName));
        }

        public bool IsSalesManager()
        {
            List<string> allowedUsers = new List<string> { "RSG SALES MANAGER" };
            return Roles.Any(r => allowedUsers.Contains(r.RoleName));
        }

        public bool IsWarehouseManager()
        {
            List<string> allowedUsers = new List<string> { "WH MANAGER" };
            return Roles.Any(r => allowedUsers.Contains(r.RoleName));
        }

        public bool IsExecutive()
        {
            List<string> allowedUsers = new List<string> { "EXECUTIVE" };
            return Roles.Any(r => allowedUsers.Contains(r.RoleName));
        }

        public bool IsRSGSalesSupport()
        {
            List<string> allowedUsers = new List<string> { "RSG SALES SUPPORT"};
            return Roles.Any(r => allowedUsers.Contains(r.RoleName));
        }

        public bool IsIxneVo()
        {
            if (Roles.Any(r => r.RoleName == "DEVELOPER") || Departments.Any(d => d.DepartmentName == "IxneVo"))
                return true;
            return false;
        }

        public bool IsPrebookEnabled()
        {
            // Because IsSpecialty accepts the DEVELOPER role, developers are enabled too, as is
            // the one listed EmployeeID.
            if (IsSpecialty() || EmployeeID == "0484")
                return true;
            return false;
        }

        public bool IsPricingAnalyst()
        {
            if (Roles.Any(r => r.RoleName == "PRICING ANALYST"))
                return true;
            return false;
        }

        public bool IsSpecialtyCoordinator()
        {
            if (Roles.Any(r => r.RoleName == "SPECIALTY COORDINATOR"))
                return true;
            return false;
        }

        public bool IsPurchasingManager()
        {
            if (Roles.Any(r => r.RoleName == "PURCHASING MANAGER"))
                return true;
            return false;
        }

        public HealthCheckResponse HealthCheck()
        {
            HealthCheckResponse h = new HealthCheckResponse();
            // Healthy starts true and is only set false below, where one reason is added.
            h.Healthy = true;

            // Check for a valid prefix in the DomainUser
            string normalizedDomainUser = DomainUser?.Replace("\\", "") ?? string.Empty;
            bool hasValidPrefix = false;
            int prefixLength = 0;

            foreach (var prefix in GlobalConstants.DomainPrefixes.Keys)
            {
                if (normalizedDomainUser.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    hasValidPrefix = true;
                    prefixLength = prefix.Length;
                    break;
                }
            }

            // Fails on a null, empty or whitespace DomainUser, or when no prefix matched.
            if (string.IsNullOrWhiteSpace(DomainUser) || normalizedDomainUser.Length < prefixLength || !hasValidPrefix)
            {
                h.Healthy = false;
                h.Reason.Add("Domain User must start with a valid prefix (e.g., 'TORLEVEX').");
            }
            return h;
        }
        public bool CanViewContactLogs()
        {
            // Only these two EmployeeIDs pass; roles and departments play no part.
            if (EmployeeID == "7124" || EmployeeID == "3080")
                return true;
            return false;
        }
    }
}
