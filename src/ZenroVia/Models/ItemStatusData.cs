/*
 * Positional immutable record pairing a verification timestamp with its status.
 */
using System;

namespace CalriTra.ZenroVia.Models;

public record ItemStatusData(DateTime VerificationTimestamp, Status Status);
