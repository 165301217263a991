/*
 * A plain data holder for transform-to-binary inputs: index, paths, modes and net group and node
 * bytes.
 */
namespace Ixdalin.BT.RPS.Service.Trafo;

public class TransformToBinarySettings
{
    public int TrafoIndex { get; set; }

    /// <summary>
    /// Starts as null despite the non-nullable type, so callers must set both paths.
    /// </summary>
    public string XmlPath { get; set; } = null!;

    public string DestinationPath { get; set; } = null!;

    public TransformToBinaryMode TransformMode { get; set; }

    public TransformToBinaryExecutionMode ExecutionMode { get; set; }

    public byte NetGroup { get; set; }

    public byte NetNode { get; set; }
}
