/*
 * Links a stored file's name and storage path to an account.
 */
namespace CalriTra.Models;

public class AccountFile
{
    public int FileID { get; set; }
    public int AccountID { get; set; }
    public string? FileName { get; set; }
    public string? StoragePath { get; set; }
}
