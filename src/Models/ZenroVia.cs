/*
 * Holds four init-only string settings, each empty rather than null when not set.
 */
using System;

namespace CalriTra.Models;

public record ZenroVia {
    public string BaseUrl { get; init; } = String.Empty;
    public string VRSUrl { get; init; } = String.Empty;
    public string Key { get; init; } = String.Empty;
    public string Value { get; init; } = String.Empty;
}
