/*
 * Carries the request id shown on the error page, when there is one.
 */
namespace JalneRel.Models;

public class ErrorViewModel
{
    public string? RequestId { get; set; }

    /// <summary>
    /// False when RequestId is null or empty.
    /// </summary>
    public bool ShowRequestId => !string.IsNullOrEmpty(RequestId);
}
