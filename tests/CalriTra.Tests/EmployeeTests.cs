/*
 * Builds employees through With, which adds a role and a department only when they are given. It
 * checks the permission methods against role names, department names and IDs, and specific
 * employee IDs. It then checks years of service from the hire date and the domain-user health
 * check.
 */
using CalriTra.Models;

namespace CalriTra.Tests
{
    /// <summary>
    /// Jobs 12 and 13: an employee's permissions from roles and departments, years of service and
    /// the domain-user check.
    /// </summary>
    public class EmployeeTests
    {
        private static Employee With(string employeeID, string role = null, string department = null, int departmentID = 0)
        {
            var employee = new Employee { EmployeeID = employeeID };
            if (role != null)
            {
                employee.Roles.Add(new Role { RoleName = role });
            }
            if (department != null)
            {
                employee.Departments.Add(new Department { DepartmentName = department, DepartmentID = departmentID });
            }
            return employee;
        }

        [Fact]
        public void PermissionsFollowRolesAndDepartments()
        {
            var employee = With("1725", "CSG COORDINATOR", "CSG", 3);
            // A hire date exactly five years before today counts as five full years.
            employee.HireDate = DateTime.Today.AddYears(-5);

            Assert.True(employee.IsCSG());
            Assert.False(employee.IsRSG());
            Assert.True(employee.IsCoordinator());
            Assert.True(employee.CanOverrideDailyLimit());
            Assert.True(employee.CanOverrideFridgeMinimum());
            Assert.False(employee.IsPrebookEnabled());
            Assert.Equal(5, employee.CalculateYearsAtKS());
        }

        [Fact]
        public void DailyLimitOverrideForCsgNeedsAListedId()
        {
            // A CSG department with ID 3 fails without a matching employee ID. RSG with ID 3
            // passes and RSG with ID 2 fails, so both the department name and the ID matter.
            Assert.False(With("9999", department: "CSG", departmentID: 3).CanOverrideDailyLimit());
            Assert.True(With("9999", department: "RSG", departmentID: 3).CanOverrideDailyLimit());
            Assert.False(With("9999", department: "RSG", departmentID: 2).CanOverrideDailyLimit());
            // Employee ID "1708" alone passes the fridge-minimum check, while "9999" with no role
            // does not.
            Assert.True(With("1708").CanOverrideFridgeMinimum());
            Assert.False(With("9999").CanOverrideFridgeMinimum());
        }

        [Fact]
        public void DeveloperRoleAndListedIdsOpenTheirChecks()
        {
            var developer = With("9999", "DEVELOPER");
            Assert.True(developer.IsCSG());
            Assert.True(developer.IsSpecialty());
            Assert.True(developer.IsPrebookEnabled());
            Assert.True(With("0484").IsPrebookEnabled());
            // Role names match case-sensitively, so the lower-case coordinator role does not
            // count.
            Assert.False(With("9999", "csg coordinator").IsCoordinator());
        }

        [Fact]
        public void YearsAtKSWaitForTheAnniversaryAndKeepTheStoredValueWithoutAHireDate()
        {
            // One day short of the fifth anniversary still counts four years. With no hire date,
            // the stored YearsAtKS is returned unchanged.
            var employee = new Employee { HireDate = DateTime.Today.AddYears(-5).AddDays(1) };
            Assert.Equal(4, employee.CalculateYearsAtKS());
            Assert.Equal(12, new Employee { YearsAtKS = 12 }.CalculateYearsAtKS());
        }

        [Fact]
        public void DomainUserNeedsAKnownPrefix()
        {
            Assert.True(new Employee { DomainUser = "torlevex\\jdoe" }.HealthCheck().Healthy);

            var message = "Domain User must start with a valid prefix (e.g., 'TORLEVEX').";
            // A blank value and an unknown prefix both fail with the same single reason. The
            // accepted lower-case value shows that the prefix match ignores case.
            foreach (var domainUser in new[] { " ", "OTHER\\jdoe" })
            {
                var result = new Employee { DomainUser = domainUser }.HealthCheck();
                Assert.False(result.Healthy);
                Assert.Equal(new[] { message }, result.Reason);
            }
        }
    }
}
