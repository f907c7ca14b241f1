namespace RallaTor.Tienda.Reportes
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Typed wrapper over the CR_ArqWU.rpt layout: the shift report of the Western Union sends and payouts of a shift (dsArqWesternU).
    /// The caller loads the layout from its path and hands the data set over with SetDataSource.
    /// </summary>
    public class CR_ArqWU : ReportClass
    {
        public CR_ArqWU()
        {
        }

        /// <summary>
        /// Setters are empty so the resource names stay fixed; assigning them has no effect.
        /// </summary>
        public override string ResourceName
        {
            get => "CR_ArqWU.rpt";
            set { }
        }

        public override bool NewGenerator
        {
            get => true;
            set { }
        }

        public override string FullResourceName
        {
            get => "RallaTor.Tienda.Reportes.CR_ArqWU.rpt";
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 => base.ReportDefinition.Sections[0];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 => base.ReportDefinition.Sections[1];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 => base.ReportDefinition.Sections[2];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 => base.ReportDefinition.Sections[3];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 => base.ReportDefinition.Sections[4];
    }
}
