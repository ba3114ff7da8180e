/*
 * Holds two numeric seismic values and a provisions flag whose default "n" is the no option.
 */
namespace MomentConnectionsManager.Models
{
    public class SeismicVariables
    {
        public double Sds { get; set; } = .75;
        public double OmegaZero { get; set; } = 3;
        public string SeismicProvisions { get; set; } = "n"; //Options: n(no)/( AISC 341 / Field Welds)
    }
}
