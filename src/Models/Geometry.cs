namespace MomentConnectionsManager.Models
{
    /// <summary>
    /// Plain input holder for connection geometry; nothing here checks ranges or consistency, so
    /// values are trusted as set by the caller.
    /// </summary>
    public class Geometry
    {
        //Support & Beam Geometry
        public double DoublerPlateThickness { get; set; }
        public double MaxAxial { get; set; }

        /// <summary>
        /// Options are matched as exact strings, so a spelling change here must match every place
        /// that compares against these values.
        /// </summary>
        public string ShearConnectionType { get; set; } = "Double-Angle";   //Options: Double-Angle / HSS / W  / Clip-Angles / Single-Angle / Tall-Double-Angle / Tee / Though-Plate
        public bool ThroughPlate { get; set; }
        public string SupportType { get; set; } = "Column-Flange";   //Options: Column-Flange / Column-Web / Girder-Web

        /// <summary>
        /// Flags in this model use the strings "y" and "n" rather than bool, so any other text
        /// reads as neither.
        /// </summary>
        public string ConnOtherSideSupport { get; set; } = "n"; //Options: y/n

        /// <summary>
        /// Lengths in this class are plain numbers with no unit attached; the defaults read as
        /// inches for the example connection.
        /// </summary>
        public double BeamSetback { get; set; } = 0.5;

        //Beam Cope Top
        public string BeamIsCopedTop { get; set; } = "n";//Options: y/n
        /// <summary>
        /// Cope length and height apply only when BeamIsCopedTop is "y"; they keep their defaults
        /// otherwise.
        /// </summary>
        public double CopeLengthTop { get; set; } = 6;
        public double CopeHeightTop { get; set; } = 2;
        //Beam Cope Bottom
        public string BeamIsCopedBottom { get; set; } = "n";//Options: y/n
        /// <summary>
        /// Same rule as the top cope: used only when BeamIsCopedBottom is "y".
        /// </summary>
        public double CopeLengthBottom { get; set; } = 6;
        public double CopeHeightBottom { get; set; } = 2;

        ////Shear Connection Geometry
        //Angle
        public double AngleLegOnSupportDim { get; set; } = 4;
        public double AngleLegOnBeamDim { get; set; } = 3.5;
        public double AngleThickness { get; set; } = 0.375;
        /// <summary>
        /// Eccentricity is measured from the beam centerline to the connection line.
        /// </summary>
        public double AngleEccToBeamCL { get; set; } = 2;
        public double AngleLengthWelded { get; set; } = 9;
        public double AngleVerticalEdge { get; set; } = 1.25;
        public double AngleHorizontalEdge { get; set; } = 1.25;
        /// <summary>
        /// Connection options here are "Bolted" or "Welded" strings, as for the flange plate.
        /// </summary>
        public string AngleLegOnSupportConn { get; set; } = "Bolted";
        public string AngleLegOnBeamConn { get; set; } = "Bolted";

        //Bolt Configurations Double-Angle
        public int BoltRows { get; set; } = 3;
        public int BoltColumnsAtBeam { get; set; } = 1;
        public double BoltVerticalSpacing { get; set; } = 3;
        public double BoltHorSpacing { get; set; } = 3;

        //Welds
        public double WeldBeamTop_a { get; set; } = 3;
        public double WeldBeamBottom_b { get; set; } = 3;
        public double WeldSupportBottom_k { get; set; } = 3;

        //Plate
        public double PlateWidth { get; set; } = 4;
        public double PlateThickness { get; set; } = 0.375;
        public double PlateEccToBeamCL { get; set; } = 2;
        public double PlateLengthWelded { get; set; } = 9;
        public double PlateVerticalEdge { get; set; } = 1.25;
        public double PlateHorizontalEdge { get; set; } = 1.25;
        public string PlateBeamConn { get; set; } = "Bolted";

        //Tee
        public double TeeEccToBeamCL { get; set; } = 2;
        public double TeeLengthWelded { get; set; } = 9;
        public double TeeVerticalEdge { get; set; } = 1.25;
        public double TeeHorizontalEdge { get; set; } = 1.25;
        public string TeeSupportConn { get; set; } = "Bolted";
        public string TeeBeamConn { get; set; } = "Bolted";
        ///Moment Connection Inputs
        public string MomentConnectionType { get; set; } = "Flange-Plated"; //Option: Flange-Plated / End-Plate (Attached to beam)
        //Bolts Only Top of flange
        public int BoltRows_FlangePlate { get; set; } = 4;
        //Weld to side of column flange  (assuming that support is a column)  Or   Top of tube (Support is tube)
        public string FlangePlateConn { get; set; } = "Bolted"; // Options: Welded / Bolted
        //Options: Floor / No Floor
        public string ColumnTop { get; set; } = "Floor";
        public double FlangePlateWidth { get; set; } = 7;
        public double FlangePlateThickness { get; set; } = 0.75;
        public double FlangePlateLengthWelded { get; set; } = 14;
        public double BoltSpacing_FlangePlate { get; set; } = 3; //V for now, unless 2 bolt rows... but that is unlikely with seismic loading
        public double LongEdge_FlangePlate { get; set; } = 1.5;
        public double TransvEdge_FlangePlate { get; set; } = 1.5;

        //End Plate Geometry...0, 1, 2, or 4 bolt Extended "ES" configurations
        public string EndPlateType { get; set; } = "4ES"; //Options:  Flushed (0ES) / 1ES / 2ES / 4ES
        public double EndPlateWidth { get; set; } = 7;
        public double EndPlateThickness { get; set; } = 0.75;
        /// <summary>
        /// Measured from the bolt centerline to the face of the beam flange.
        /// </summary>
        public double BoltToFlangeFace_EndPlate { get; set; } = 2; // V if Flushed, generally W for others...can be parameterized based on number of Top flange bolts
        public double BoltVertSpacing_EndPlate { get; set; } = 3;
        public double HorEdge_EndPlate { get; set; } = 1.5; // distance from C.L. of bolts to side edge of plate
        public double VertEdge_EndPlate { get; set; } = 1.5; // A2...distance from bolt to plate top or bottom
        public string ContinuityPlates { get; set; } = "n"; // Options: y/n
        public double StiffenerThickness { get; set; } = 0.30;


        //Beam Configurations
        public string BeamType { get; set; } = "W-Beam";   //Options: W-Beam / HSS
        public string ConnectingFace { get; set; } = "Short Face";  //Option: Short Face / Long Face
    }
}
