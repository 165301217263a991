/*
 * A plain data holder for a transformation's outcome: error and warning counts, byte usage, text,
 * log path, status and operation.
 */
namespace Ixdalin.BT.RPS.Service.Trafo;

public class TransformResult
{
    public int CountErrors { get; set; }

    public int CountWarnings { get; set; }

    public string? Description { get; set; }

    public int BytesUsed { get; set; }

    public int BytesRemaining { get; set; }

    public string? LogPath { get; set; }

    public string? Message { get; set; }

    public TransformStatus Status { get; set; }

    public TransformOperation Operation { get; set; }
}
