/*
 * Hangfire queue names that jobs can be routed to: onprem and default.
 */
namespace CalriTra.Models;
public static class HangfireQueue
{
    public const string ONPREM_QUEUE = "onprem";
    public const string DEFAULT_QUEUE = "default";
}
