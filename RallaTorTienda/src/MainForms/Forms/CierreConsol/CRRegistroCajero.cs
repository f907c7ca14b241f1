/*
 * Exposes an embedded Crystal Reports layout as a typed class. The three overridden name
 * properties tell the ReportClass base which resource to load, and the Section properties give
 * access to the loaded definition's first five sections by position.
 */
namespace RallaTor.Tienda.MainForms.Forms.CierreConsol
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    /// <summary>
    /// Typed wrapper over the embedded CRRegistroCajero.rpt layout, the cashier register of a shift (its
    /// tables: the company, WMS_EMPRESAS, and each payment of the shift's documents, WMS_V_REGISTRO_CAJEROS);
    /// the engine loads the report definition through FullResourceName.
    /// </summary>
    public class CRRegistroCajero : ReportClass
    {
        public CRRegistroCajero()
        {
        }

        /// <summary>
        /// The setter ignores any value, so the name stays fixed. FullResourceName must match the
        /// embedded resource's namespace-qualified path for the definition to load.
        /// </summary>
        public override string ResourceName
        {
            get => "CRRegistroCajero.rpt";
            set { }
        }

        /// <summary>
        /// Fixed at true; like the other overridden properties, any assignment is ignored.
        /// </summary>
        public override bool NewGenerator
        {
            get => true;
            set { }
        }

        public override string FullResourceName
        {
            get => "RallaTor.Tienda.MainForms.Forms.CierreConsol.CRRegistroCajero.rpt";
            set { }
        }

        /// <summary>
        /// Sections are taken by position, from Section1 at index 0 to Section5 at index 4.
        /// Reordering the layout's sections changes what each property returns. The attributes hide
        /// them from the designer's property grid and serialization.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 => base.ReportDefinition.Sections[0];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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
