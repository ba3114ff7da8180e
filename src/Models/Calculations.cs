/*
 * Holds the inputs, intermediate values and check results of connection calculations as one
 * mutable object made only of public auto-properties, with no constructor and no methods. Scalar
 * doubles hold one value per quantity. Most indexed quantities are double arrays that each start
 * as their own zero-filled 15-element array, so slots 0 to 14 can be written without allocating
 * first. Nothing in the class computes, validates or links one property to another, so the order
 * of filling and reading is up to the code that uses it. Any double or int that is never assigned
 * reads as 0, and any string or object reference reads as null.
 */
namespace MomentConnectionsManager.Models
{
    /// <summary>
    /// Fd_plate, Alpha and WeldFactor are the only scalar properties with a nonzero default. Every
    /// other scalar starts at the type's default value.
    /// </summary>
    public class Calculations
    {
        /// <summary>
        /// Null until assigned. The class does not limit which strings it may hold.
        /// </summary>
        public string ConnectionCondition { get; set; }
        /// <summary>
        /// The _ShearConn and _MomentConn suffixes keep two separate sets of bolt, hole, edge, area
        /// and stress values, so setting one set leaves the other unchanged.
        /// </summary>
        public double BoltDiameter_ShearConn { get; set; }
        public double MinEdge_ShearConn { get; set; }
        public double WeldSize_ShearConn { get; set; }
        public double F_nv_ShearConn { get; set; }
        public double F_nt_ShearConn { get; set; }
        public double HoleDiameter_ShearConn { get; set; }
        public double BeamWeldLength { get; set; }
        public double L { get; set; }
        public double S_boltGroup { get; set; }
        /// <summary>
        /// P_Max and M_Max are plain doubles with no link to the P and M arrays. They are not
        /// recomputed when those arrays change and hold whatever was last assigned.
        /// </summary>
        public double P_Max { get; set; }
        public double M_Max { get; set; }
        /// <summary>
        /// I_P_Max and I_M_Max default to 0, which is also a valid index into the 15-element
        /// arrays. An index that was never assigned therefore reads the same as one pointing at
        /// slot 0.
        /// </summary>
        public int I_P_Max { get; set; }
        public int I_M_Max { get; set; }
        /// <summary>
        /// Each bolt and weld group C value is its own double, split by side (Support or Beam) and
        /// by method (Elastic or ICR). Each starts at 0.
        /// </summary>
        public double BoltsSupport_Elastic_C { get; set; }
        public double BoltsSupport_ICR_C { get; set; }
        public double BoltsBeam_ICR_C { get; set; }
        public double Bolts_Cprime { get; set; }
        public double WeldSupport_ICR_C { get; set; }
        public double WeldSupport_Elastic_C { get; set; }
        public double WeldBeam_ICR_C { get; set; }
        /// <summary>
        /// Phi_ and Omega_ properties come in pairs, one pair per limit state named after the
        /// underscore. Both members of each pair start at 0. A reader that multiplies by an unset
        /// Phi gets zero, and one that divides by an unset Omega gets an infinite or NaN double
        /// rather than an exception.
        /// </summary>
        public double Phi_boltRupture { get; set; }
        public double Omega_boltRupture { get; set; }
        public double Phi_connectorHoleBearing { get; set; }
        public double Omega_connectorHoleBearing { get; set; }
        public double Phi_connectorShearYielding { get; set; }
        public double Omega_connectorShearYielding { get; set; }
        public double Phi_connectorShearRupture { get; set; }
        public double Omega_connectorShearRupture { get; set; }
        public double Phi_connectorBlockShear { get; set; }
        public double Omega_connectorBlockShear { get; set; }
        public double Phi_beamHoleBearing { get; set; }
        public double Omega_beamHoleBearing { get; set; }
        public double Phi_beamShearYielding { get; set; }
        public double Omega_beamShearYielding { get; set; }
        public double Phi_beamShearRupture { get; set; }
        public double Omega_beamShearRupture { get; set; }
        public double Phi_beamBlockShear { get; set; }
        public double Omega_beamBlockShear { get; set; }
        public double Phi_beamFlexuralYielding { get; set; }
        public double Omega_beamFlexuralYielding { get; set; }
        public double Phi_beamFlexuralLocalBuckling { get; set; }
        public double Omega_beamFlexuralLocalBuckling { get; set; }
        public double Phi_weldShear { get; set; }
        public double Omega_weldShear { get; set; }
        public double Phi_plateCombinedBending { get; set; }
        public double Omega_plateCombinedBending { get; set; }
        public double Phi_plateCombinedShear { get; set; }
        public double Omega_plateCombinedShear { get; set; }
        /// <summary>
        /// Rn_boltRuptureSupport_Min and Rn_boltRuptureBeam_Min are separate from the
        /// Rn_boltRuptureSupport and Rn_boltRuptureBeam arrays further down. Nothing here keeps a
        /// _Min value equal to the smallest array entry.
        /// </summary>
        public double Rn_boltRuptureSupport_Min { get; set; }
        public double Rn_boltRuptureBeam_Min { get; set; }
        public double Rn_connectorHoleBearingSupport { get; set; }
        public double Rn_connectorHoleBearingBeam { get; set; }
        public double Rn_connectorShearYielding { get; set; }
        public double Rn_connectorShearRupture { get; set; }
        public double Rn_connectorBlockShear { get; set; }
        public double Rn_supportHoleBearing { get; set; }
        public double Rn_beamHoleBearing { get; set; }
        public double Rn_beamShearYielding { get; set; }
        public double Rn_beamShearRupture { get; set; }
        public double Rn_beamBlockShear { get; set; }
		public double Rn_beamFlexuralYielding { get; set; }
        public double Rn_beamFlexuralLocalBuckling { get; set; }
        public double Rn_plateFlexuralLocalBuckling { get; set; }
        public double Rn_weldShearSupport { get; set; }
        public double Rn_weldShearBeam { get; set; }
        /// <summary>
        /// Ratio_plateCombinedStresses_Max and DesignCheckRatio_Max are stored values only. The
        /// class does not take a maximum over Ratio_plateCombinedStresses or over any other array.
        /// </summary>
        public double Ratio_plateCombinedStresses_Max { get; set; }
        public double Ratio_twBeam_Min { get; set; }
        public double Ratio_twSupport_Min { get; set; }
        public double DesignCheckRatio_Max { get; set; }
        /// <summary>
        /// A double, independent of the int check properties further down. It holds whatever total
        /// the caller writes.
        /// </summary>
        public double GeometricConstraintsSum { get; set; }
        /// <summary>
        /// Each required size here, such as AngleThick_Min, is followed by a matching Ratio_
        /// property. The two have independent setters, so a ratio does not update when its size
        /// changes.
        /// </summary>
        public double AngleThick_Min { get; set; }
        public double Ratio_angleThick_Min { get; set; }
        public double AngleWeld_Min { get; set; }
        public double Ratio_angleWeld_Min { get; set; }
        public double PlateThick_Min { get; set; }
        public double Ratio_plateThick_Min { get; set; }
        public double PlateThick_Max { get; set; }
        public double Ratio_plateThick_Max { get; set; }
        public double PlateWeld_Min { get; set; }
        public double Ratio_plateWeld_Min { get; set; }
        public double FlangePlateWeld_Min { get; set; }
        public double Ratio_flangePlateWeld_Min { get; set; }
        public double EndPlateWeld_Min { get; set; }
        public double Ratio_endPlateWeld_Min { get; set; }
        /// <summary>
        /// These four Ratio_ values have no matching size property anywhere in the class.
        /// </summary>
        public double Ratio_endPlateThickness_Min { get; set; }
        public double Ratio_columnFlangeThickness_Min { get; set; }
        public double Ratio_stiffenerLocalBuckling { get; set; }
        public double Ratio_stiffenerThickness_Min { get; set; }
        /// <summary>
        /// Null until assigned. The setter stores the reference it is given, so two Calculations
        /// objects assigned the same Fasteners.Fasteners instance share it.
        /// </summary>
        public Fasteners.Fasteners Fastener { get; set; }
        /// <summary>
        /// Factor254 and UnitDivider start at 0 like any other unset double. Nothing in the class
        /// assigns them, so dividing by UnitDivider before it is set divides by zero.
        /// </summary>
        public double Factor254 { get; set; }
        public double UnitDivider { get; set; }
        /// <summary>
        /// BeamSetback_Use is a double and BeamSetbackCheck further down is an int. Neither updates
        /// the other.
        /// </summary>
        public double BeamSetback_Use { get; set; }
        /// <summary>
        /// Connector is a string and is null until assigned.
        /// </summary>
        public string Connector { get; set; }

        /// <summary>
        /// The class does not check connector dimensions and strengths against each other. For
        /// example, ConnectorLengthWelded is not kept at or below ConnectorLength, and ConnectorFy
        /// is not kept below ConnectorFu.
        /// </summary>
        public double ConnectorThickness { get; set; }
        public double ConnectorFy { get; set; }
        public double ConnectorFu { get; set; }
        public double ConnectorHorizontalEdge { get; set; }
        public double ConnectorVerticalEdge { get; set; }
        public double ConnectorEccToBeamCL { get; set; }
        public double ConnectorWidth { get; set; }
        public double ConnectorLengthWelded { get; set; }
        public double ConnectorLength { get; set; }

        /// <summary>
        /// These are scalars, so each holds one value at a time. The _beam, _support, _FlangePlate
        /// and _EndPlate versions declared later are separate properties.
        /// </summary>
        public double Lc1 { get; set; }
        public double Lc2 { get; set; }
        public double Lc3 { get; set; }
        public double Ag { get; set; }
        public double Anv { get; set; }
        public double AgBlock { get; set; }
        public double AnvBlock { get; set; }
        public double Ant { get; set; }
        public double Fcr_Local_plate { get; set; }
        /// <summary>
        /// Fd_plate starts at 3.5 rather than 0. It is a different property from Fd, which starts
        /// at 0, and changing one leaves the other as it was.
        /// </summary>
        public double Fd_plate { get; set; } = 3.5;
        public double S_plate { get; set; }
        public double Lc2_support { get; set; }
        public double Lc2_beam { get; set; }
        public double Lc3_beam { get; set; }
        public double Ag_beam { get; set; }
        public double Anv_beam { get; set; }
        public double Ag_beamBlock { get; set; }
        public double Anv_beamBlock { get; set; }
        public double Ant_beam { get; set; }
        public double F { get; set; }
        public double K { get; set; }
        public double Fd { get; set; }
        public double Fcr_Local { get; set; }
        public double Q { get; set; }
        public double EccentricityCopeTop { get; set; }
        public double EccentricityCopeBottom { get; set; }
        public double Ho { get; set; }
        public double H1a { get; set; }
        public double Inet { get; set; }
        public double Snet { get; set; }
        public double Lambda { get; set; }
        /// <summary>
        /// Created with the object as 15 zero entries. It is separate from the per-slot Ratio_ and
        /// Rn_ arrays.
        /// </summary>
        public double[] Fpu { get; set; } = new double[15];
        /// <summary>
        /// Alpha starts at 1, so multiplying by it before it is set leaves a value unchanged,
        /// whereas most other unset scalars would give zero.
        /// </summary>
        public double Alpha { get; set; } = 1;
        /// <summary>
        /// These pair by name with Ratio_twBeam_Min and Ratio_twSupport_Min declared near the top,
        /// but the two are set independently.
        /// </summary>
        public double TwBeam_Min { get; set; }
        public double TwSupport_Min { get; set; }

        /// <summary>
        /// Mmax is a different property from M_Max above. Both exist, and neither updates the
        /// other.
        /// </summary>
        public double Mmax { get; set; }
        public double PlateMn { get; set; }
        public double PlateVn { get; set; }

        /// <summary>
        /// The check properties are ints that start at 0. The class does not restrict them to any
        /// particular set of codes.
        /// </summary>
        public int ConnectorSupportCheck { get; set; }
        public int ConnectorWidthCheck { get; set; }
        public int ConnectorLengthCheck { get; set; }
        public int BeamSetbackCheck { get; set; }

        public int FlangePlateWidthCheck { get; set; }
        public int EndPlateWidthCheck { get; set; }
        public int ColumnFlangeWidthCheck { get; set; }

        public int BoltsOverlappingCheck { get; set; }

        /// <summary>
        /// Each array has a fixed length of 15, so an index outside 0 to 14 throws
        /// IndexOutOfRangeException. Assigning a new array through the setter replaces it, and the
        /// length then becomes that of the new array.
        /// </summary>
        public double[] P { get; set; } = new double[15];
        public double[] M { get; set; } = new double[15];

        /// <summary>
        /// The support and beam sides each have their own allocation. Writing to one array changes
        /// another only if a caller assigns the same array instance to both properties.
        /// </summary>
        public double[] ShearPerBoltSupport { get; set; } = new double[15];
        public double[] TensionPerBoltSupport { get; set; } = new double[15];
        public double[] ShearPerBoltBeam { get; set; } = new double[15];
        public double[] TensionPerBoltBeam { get; set; } = new double[15];

        /// <summary>
        /// Bolt area is kept separately for the shear and moment connections, next to
        /// BoltDiameter_MomentConn and HoleDiameter_MomentConn. The shear connection's diameter and
        /// hole size are declared near the top.
        /// </summary>
        public double BoltArea_ShearConn { get; set; }
        public double BoltArea_MomentConn { get; set; }
        public double BoltDiameter_MomentConn { get; set; }
        public double HoleDiameter_MomentConn { get; set; }

        public double Afg { get; set; }
        public double Afn { get; set; }
        public double Yt { get; set; }

        /// <summary>
        /// These stress arrays follow the same 15-slot layout and support/beam split as the force
        /// arrays above. The F_nt and F_nv arrays are separate from the scalars F_nt_ShearConn,
        /// F_nv_ShearConn and F_nv_MomentConn.
        /// </summary>
        public double[] BoltShearStressSupport { get; set; } = new double[15];
        public double[] BoltTensionStressSupport { get; set; } = new double[15];
        public double[] BoltShearStressBeam { get; set; } = new double[15];
        public double[] BoltTensionStressBeam { get; set; } = new double[15];
        public double[] F_ntSupport { get; set; } = new double[15];
        public double[] F_nvSupport { get; set; } = new double[15];
        public double[] F_ntBeam { get; set; } = new double[15];
        public double[] F_nvBeam { get; set; } = new double[15];
        public double[] PlateMoment { get; set; } = new double[15];

        /// <summary>
        /// Per-slot rupture values, separate from the scalar Rn_boltRuptureSupport_Min and
        /// Rn_boltRuptureBeam_Min near the top.
        /// </summary>
        public double[] Rn_boltRuptureSupport { get; set; } = new double[15];
        public double[] Rn_boltRuptureBeam { get; set; } = new double[15];

        /// <summary>
        /// Each Ratio_ array holds one result per slot for its limit state. Nothing here reduces an
        /// array to a single value, so any maximum has to be stored in a separate property such as
        /// Ratio_plateCombinedStresses_Max.
        /// </summary>
        public double[] Ratio_boltRupture { get; set; } = new double[15];
        public double[] Ratio_connectorHoleBearing { get; set; } = new double[15];
        public double[] Ratio_connectorShearYielding { get; set; } = new double[15];
        public double[] Ratio_connectorShearRupture { get; set; } = new double[15];
        public double[] Ratio_connectorBlockShear { get; set; } = new double[15];
        public double[] Ratio_plateFlexuralLocalBuckling { get; set; } = new double[15];
        public double[] Ratio_supportHoleBearing { get; set; } = new double[15];
        public double[] Ratio_beamHoleBearing { get; set; } = new double[15];
        public double[] Ratio_beamShearYielding { get; set; } = new double[15];
        public double[] Ratio_beamShearRupture { get; set; } = new double[15];
        public double[] Ratio_beamBlockShear { get; set; } = new double[15];
        public double[] Ratio_beamFlexuralYielding { get; set; } = new double[15];
        public double[] Ratio_beamFlexuralLocalBuckling { get; set; } = new double[15];
        public double[] Ratio_weldShearSupport { get; set; } = new double[15];
        public double[] Ratio_weldShearBeam { get; set; } = new double[15];
        public double[] Ratio_plateCombinedStresses { get; set; } = new double[15];
        /// <summary>
        /// WeldFactor starts at 0.6. It is the only weld-related property with a nonzero default,
        /// since every weld size and weld Rn starts at 0.
        /// </summary>
        public double WeldFactor { get; set; } = 0.6;

        /// <summary>
        /// Flange plate and column ratio arrays use the same 15-slot layout as the arrays above,
        /// each with its own allocation.
        /// </summary>
        public double[] Ratio_boltRupture_FlangePlate { get; set; } = new double[15];
        public double[] Ratio_tensileRuptureFlange { get; set; } = new double[15];
        public double[] Ratio_holeBearing_FlangePlate { get; set; } = new double[15];
        public double[] Ratio_holeBearing_BeamFlange { get; set; } = new double[15];
        public double[] Ratio_TensileYield_FlangePlate { get; set; } = new double[15];
        public double[] Ratio_TensileRupture_FlangePlate { get; set; } = new double[15];
        public double[] Ratio_BlockShearRupture_FlangePlate { get; set; } = new double[15];
        public double[] Ratio_BlockShearRupture_Flange { get; set; } = new double[15];
        public double[] Ratio_weldFlangePlate_ColumnFlange { get; set; } = new double[15];
        public double[] Ratio_weldFlangePlate_BeamFlange { get; set; } = new double[15];
        public double[] Ratio_Compression_FlangePlate { get; set; } = new double[15];
        public double[] Ratio_ColumnFlangeLocalBending { get; set; } = new double[15];
        public double[] Ratio_ColumnWebLocalYielding { get; set; } = new double[15];
        public double[] Ratio_ColumnWebLocalCrippling { get; set; } = new double[15];
        public double[] Ratio_ColumnWebCompressionBuckling { get; set; } = new double[15];
        public double[] Ratio_ColumnWebShearYielding { get; set; } = new double[15];

        /// <summary>
        /// These are separate from Lc1 and Lc2 above and from Lc1_EndPlate and Lc2_EndPlate below.
        /// </summary>
        public double Lc1_FlangePlate { get; set; }
        public double Lc2_FlangePlate { get; set; }
        public double Ag_FlangePlate { get; set; }
        public double An_FlangePlate { get; set; }
        public double Ae_FlangePlate { get; set; }
        public double U { get; set; }

        public double DirectionalFactor { get; set; }

        /// <summary>
        /// There are three numbered sets of areas, each matched by name with
        /// Rn_BlockShearRupture_FlangePlate1 to 3 below. The unnumbered
        /// Rn_BlockShearRupture_FlangePlate is a separate property and is not derived from the
        /// three.
        /// </summary>
        public double Agv1_FlangePlate { get; set; }
        public double Anv1_FlangePlate { get; set; }
        public double Ant1_FlangePlate { get; set; }

        public double Agv2_FlangePlate { get; set; }
        public double Anv2_FlangePlate { get; set; }
        public double Ant2_FlangePlate { get; set; }

        public double Agv3_FlangePlate { get; set; }
        public double Anv3_FlangePlate { get; set; }
        public double Ant3_FlangePlate { get; set; }

        public double Rn_BlockShearRupture_FlangePlate1 { get; set; }
        public double Rn_BlockShearRupture_FlangePlate2 { get; set; }
        public double Rn_BlockShearRupture_FlangePlate3 { get; set; }

        /// <summary>
        /// The beam flange has only one such set, matched by name with Rn_BlockShearRupture_Flange.
        /// </summary>
        public double Agv1_Flange { get; set; }
        public double Anv1_Flange { get; set; }
        public double Ant1_Flange { get; set; }

        /// <summary>
        /// Each weld size here is its own double and starts at 0. The only weld-related default in
        /// the class is WeldFactor.
        /// </summary>
        public double MinEdge_MomentConn { get; set; }
        public double WeldSize_FlangePlateToColumn { get; set; }
        public double WeldSize_FlangePlateToBeam { get; set; }
        public double WeldSize_EndPlate { get; set; }
        public double WeldLength_FlangePlate { get; set; }
        public double R_FlangePlate { get; set; }
        public double Slenderness_FlangePlate { get; set; }
        public double F_nvFlangePlate { get; set; }
        public double FlangePlateLength { get; set; }
        public double EndPlateLength { get; set; }
        public double Ft_EndPlate { get; set; }
        public double Mnp_EndPlate { get; set; }
        public double Gage_EndPlate { get; set; }
        public double Pt_EndPlate { get; set; }
        public double H1 { get; set; }
        public double H2 { get; set; }
        public double H3 { get; set; }
        public double H4 { get; set; }

        /// <summary>
        /// End plate ratio arrays follow the same 15-slot layout as the other Ratio_ arrays.
        /// </summary>
        public double[] Ratio_boltTensionRupture_EndPlate { get; set; } = new double[15];
        public double[] Ratio_flexuralYielding_EndPlate { get; set; } = new double[15];
        public double[] Ratio_shearYielding_EndPlate { get; set; } = new double[15];
        public double[] Ratio_shearRupture_EndPlate { get; set; } = new double[15];
        public double[] Ratio_boltShearRupture_EndPlate { get; set; } = new double[15];
        public double[] Ratio_holeBearing_EndPlate { get; set; } = new double[15];
        public double[] Ratio_holeBearing_ColumnFlange { get; set; } = new double[15];
        public double[] Ratio_weldEndPlate_BeamWeb { get; set; } = new double[15];
        public double[] Ratio_flexuralYielding_ColumnFlange { get; set; } = new double[15];
        public double[] Ratio_ColumnWebLocalYielding_EndPlate { get; set; } = new double[15];
        public double[] Ratio_ColumnWebLocalCrippling_EndPlate { get; set; } = new double[15];
        public double[] Ratio_ColumnWebCompressionBuckling_EndPlate { get; set; } = new double[15];

        /// <summary>
        /// From here most limit states have a group of Rn_, Mn_, Phi_ and Omega_ scalars. Some
        /// groups lack Rn_, as this one does, or lack Mn_, and the class does not check that a
        /// group is complete.
        /// </summary>
        public double Mn_tensileRuptureFlange { get; set; }
        public double Phi_tensileRuptureFlange { get; set; }
        public double Omega_tensileRuptureFlange { get; set; }

        public double Rn_boltShearRupture_FlangePlate { get; set; }
        public double Mn_boltShearRupture_FlangePlate { get; set; }
        public double Phi_boltShearRupture_FlangePlate { get; set; }
        public double Omega_boltShearRupture_FlangePlate { get; set; }

        public double Rn_holeBearing_FlangePlate { get; set; }
        public double Mn_holeBearing_FlangePlate { get; set; }
        public double Phi_holeBearing_FlangePlate { get; set; }
        public double Omega_holeBearing_FlangePlate { get; set; }

        public double Rn_holeBearing_BeamFlange { get; set; }
        public double Mn_holeBearing_BeamFlange { get; set; }
        public double Phi_holeBearing_BeamFlange { get; set; }
        public double Omega_holeBearing_BeamFlange { get; set; }

        public double Rn_TensileYield_FlangePlate { get; set; }
        public double Mn_TensileYield_FlangePlate { get; set; }
        public double Phi_TensileYield_FlangePlate { get; set; }
        public double Omega_TensileYield_FlangePlate { get; set; }

        public double Rn_TensileRupture_FlangePlate { get; set; }
        public double Mn_TensileRupture_FlangePlate { get; set; }
        public double Phi_TensileRupture_FlangePlate { get; set; }
        public double Omega_TensileRupture_FlangePlate { get; set; }

        public double Rn_BlockShearRupture_FlangePlate { get; set; }
        public double Mn_BlockShearRupture_FlangePlate { get; set; }
        public double Phi_BlockShearRupture_FlangePlate { get; set; }
        public double Omega_BlockShearRupture_FlangePlate { get; set; }

        public double Rn_BlockShearRupture_Flange { get; set; }
        public double Mn_BlockShearRupture_Flange { get; set; }
        public double Phi_BlockShearRupture_Flange { get; set; }
        public double Omega_BlockShearRupture_Flange { get; set; }

        public double Rn_weldFlangePlate_ColumnFlange { get; set; }
        public double Mn_weldFlangePlate_ColumnFlange { get; set; }
        public double Phi_weldFlangePlate_ColumnFlange { get; set; }
        public double Omega_weldFlangePlate_ColumnFlange { get; set; }

        public double Rn_Compression_FlangePlate { get; set; }
        public double Mn_Compression_FlangePlate { get; set; }
        public double Phi_Compression_FlangePlate { get; set; }
        public double Omega_Compression_FlangePlate { get; set; }

        public double Rn_ColumnFlangeLocalBending { get; set; }
        public double Mn_ColumnFlangeLocalBending { get; set; }
        public double Phi_ColumnFlangeLocalBending { get; set; }
        public double Omega_ColumnFlangeLocalBending { get; set; }

        public double Rn_ColumnWebLocalYielding { get; set; }
        public double Mn_ColumnWebLocalYielding { get; set; }
        public double Phi_ColumnWebLocalYielding { get; set; }
        public double Omega_ColumnWebLocalYielding { get; set; }

        public double Rn_ColumnWebLocalCrippling { get; set; }
        public double Mn_ColumnWebLocalCrippling { get; set; }
        public double Phi_ColumnWebLocalCrippling { get; set; }
        public double Omega_ColumnWebLocalCrippling { get; set; }

        public double Rn_ColumnWebCompressionBuckling { get; set; }
        public double Mn_ColumnWebCompressionBuckling { get; set; }
        public double Phi_ColumnWebCompressionBuckling { get; set; }
        public double Omega_ColumnWebCompressionBuckling { get; set; }

        public double Rn_ColumnWebShearYielding { get; set; }
        public double Mn_ColumnWebShearYielding { get; set; }
        public double Phi_ColumnWebShearYielding { get; set; }
        public double Omega_ColumnWebShearYielding { get; set; }

        /// <summary>
        /// Has no Mn_, Phi_, Omega_ or Ratio_ partner in this class.
        /// </summary>
        public double Rn_DoublerPlateShearYielding { get; set; }

        public double Rn_weldFlangePlate_BeamFlange { get; set; }
        public double Mn_weldFlangePlate_BeamFlange { get; set; }
        public double Phi_weldFlangePlate_BeamFlange { get; set; }
        public double Omega_weldFlangePlate_BeamFlange { get; set; }

        public double Mn_boltTensionRupture_EndPlate { get; set; }
        public double Phi_boltTensionRupture_EndPlate { get; set; }
        public double Omega_boltTensionRupture_EndPlate { get; set; }

        public double Mn_flexuralYielding_EndPlate { get; set; }
        public double Phi_flexuralYielding_EndPlate { get; set; }
        public double Omega_flexuralYielding_EndPlate { get; set; }
        public double Yp { get; set; }
        public double Sp { get; set; }

        public double Rn_shearYielding_EndPlate { get; set; }
        public double Mn_shearYielding_EndPlate { get; set; }
        public double Phi_shearYielding_EndPlate { get; set; }
        public double Omega_shearYielding_EndPlate { get; set; }

        public double Rn_shearRupture_EndPlate { get; set; }
        public double Mn_shearRupture_EndPlate { get; set; }
        public double Phi_shearRupture_EndPlate { get; set; }
        public double Omega_shearRupture_EndPlate { get; set; }

        public double Rn_boltShearRupture_EndPlate { get; set; }
        public double Phi_boltShearRupture_EndPlate { get; set; }
        public double Omega_boltShearRupture_EndPlate { get; set; }
        /// <summary>
        /// Declared among the end plate members, but independent of F_nv_ShearConn near the top.
        /// </summary>
        public double F_nv_MomentConn { get; set; }

        public double Rn_holeBearing_EndPlate { get; set; }
        public double Phi_holeBearing_EndPlate { get; set; }
        public double Omega_holeBearing_EndPlate { get; set; }
        public double Lc1_EndPlate { get; set; }
        public double Lc2_EndPlate { get; set; }

        /// <summary>
        /// Has no Phi_ or Omega_ pair of its own. Its results go in Ratio_holeBearing_ColumnFlange.
        /// </summary>
        public double Rn_holeBearing_ColumnFlange { get; set; }

        public double Rn_weldEndPlate_BeamWeb { get; set; }
        public double Phi_weldEndPlate_BeamWeb { get; set; }
        public double Omega_weldEndPlate_BeamWeb { get; set; }

        public double Mn_flexuralYielding_ColumnFlange { get; set; }
        public double Phi_flexuralYielding_ColumnFlange { get; set; }
        public double Omega_flexuralYielding_ColumnFlange { get; set; }
        public double Yc { get; set; }
        public double Sc { get; set; }
        public double C { get; set; }

        public double Mn_ColumnWebLocalYielding_EndPlate { get; set; }
        public double Rn_ColumnWebLocalYielding_EndPlate { get; set; }
        public double N { get; set; }

        public double Mn_ColumnWebCompressionBuckling_EndPlate { get; set; }
        public double Rn_ColumnWebCompressionBuckling_EndPlate { get; set; }

        public double Mn_ColumnWebLocalCrippling_EndPlate { get; set; }
        public double Rn_ColumnWebLocalCrippling_EndPlate { get; set; }

        /// <summary>
        /// Stiffener and doubler plate dimensions are plain doubles. They are not linked to
        /// Ratio_stiffenerThickness_Min or Rn_DoublerPlateShearYielding.
        /// </summary>
        public double StiffenerHeight { get; set; }
        public double StiffenerLength { get; set; }
        public double DoublerPlateHeight { get; set; }

        /// <summary>
        /// Has no matching Ratio_ property in the class.
        /// </summary>
        public double WeldShelf_Min { get; set; }

        /// <summary>
        /// Rn_HSS_PunchingShear and Rn_HSSColumn_PunchingShear are separate properties, each with
        /// its own Ratio_ array. Only the HSSColumn one has Phi_ and Omega_ partners.
        /// </summary>
        public double Rn_HSS_PunchingShear { get; set; }
        public double EquivalentFilletSize { get; set; }
        public double Eff_B_HSS { get; set; }

        /// <summary>
        /// b_Over_t_Max and tp_Max each pair by name with a Ratio_ property, but they are set
        /// independently.
        /// </summary>
        public double b_Over_t_Max { get; set; }
        public double Ratio_b_Over_t_Max { get; set; }
        public double tp_Max { get; set; }
        public double Ratio_tp_Max { get; set; }

        public double Phi_HSS_ShearYielding { get; set; }
        public double Omega_HSS_ShearYielding { get; set; }
        public double Phi_HSS_ShearRupture { get; set; }
        public double Omega_HSS_ShearRupture { get; set; }

        public double Rn_HSS_ShearYielding { get; set; }
        public double Rn_HSS_ShearRupture { get; set; }

        /// <summary>
        /// HSS_ColumnWidth is a double and HSSColumnWidthCheck is an int that starts at 0. Setting
        /// the width does not update the check.
        /// </summary>
        public double HSS_ColumnWidth { get; set; }
        public int HSSColumnWidthCheck { get; set; }

        /// <summary>
        /// Matches Ratio_TensileYield_BeamFlange by name but has no Phi_ or Omega_ partner.
        /// </summary>
        public double Rn_TensileYield_BeamFlange { get; set; }
        public double Mn_TensileYield_BeamFlange { get; set; }

        public double Be { get; set; }

        public double Rn_HSSColumn_LocalYielding { get; set; }
        public double Mn_HSSColumn_LocalYielding { get; set; }
        public double Phi_HSSColumn_LocalYielding { get; set; }
        public double Omega_HSSColumn_LocalYielding { get; set; }

        public double Rn_HSSColumn_PunchingShear { get; set; }
        public double Mn_HSSColumn_PunchingShear { get; set; }
        public double Phi_HSSColumn_PunchingShear { get; set; }
        public double Omega_HSSColumn_PunchingShear { get; set; }

        public double Rn_HSSColumn_SidewallYielding { get; set; }
        public double Mn_HSSColumn_SidewallYielding { get; set; }
        public double Phi_HSSColumn_SidewallYielding { get; set; }
        public double Omega_HSSColumn_SidewallYielding { get; set; }

        public double Rn_HSSColumn_SidewallCrippling { get; set; }
        public double Mn_HSSColumn_SidewallCrippling { get; set; }
        public double Phi_HSSColumn_SidewallCrippling { get; set; }
        public double Omega_HSSColumn_SidewallCrippling { get; set; }

        /// <summary>
        /// Has no matching check property, unlike HSS_ColumnWidth.
        /// </summary>
        public double HSS_ColumnDepth { get; set; }

        /// <summary>
        /// HSS ratio arrays use the same 15-slot layout, with separate arrays for the connector and
        /// column limit states.
        /// </summary>
        public double[] Ratio_HSS_PunchingShear { get; set; } = new double[15];
        public double[] Ratio_HSS_ShearYielding { get; set; } = new double[15];
        public double[] Ratio_HSS_ShearRupture { get; set; } = new double[15];
        public double[] Ratio_HSSColumn_LocalYielding { get; set; } = new double[15];
        public double[] Ratio_HSSColumn_PunchingShear { get; set; } = new double[15];
        public double[] Ratio_HSSColumn_SidewallYielding { get; set; } = new double[15];
        public double[] Ratio_HSSColumn_SidewallCrippling { get; set; } = new double[15];
        public double[] Ratio_TensileYield_BeamFlange { get; set; } = new double[15];

        /// <summary>
        /// Independent of ConnectorThickness and of every other thickness-related property.
        /// </summary>
        public double Thickness { get; set; }
    }
}
