namespace MomentConnectionsManager.Fasteners
{
    /// <summary>
    /// The fastener data of a design run, held by Calculations.Fastener; no member of it is read
    /// in this part of the program.
    /// </summary>
    public class Fasteners
    {
    }
}
