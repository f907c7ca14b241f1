/*
 * Describes a data contract named "Transaction" that holds one detail and a list of fields, with
 * the detail written before the fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
    [DataContract(Name = "Transaction")]
    public class Transaccion
    {
        private Detalle propDetalle;
        private List<Field> propList;

        /// <summary>
        /// EmitDefaultValue = false omits a member that is null, so a transaction without a detail
        /// or fields serializes with no such element.
        /// </summary>
        [DataMember(Name = "Detail", EmitDefaultValue = false, Order = 0)]
        public Detalle Detail
        {
            get { return propDetalle; }
            set { propDetalle = value; }
        }

        [DataMember(Name = "Fields", EmitDefaultValue = false, Order = 1)]
        public List<Field> Fields
        {
            get { return propList; }
            set { propList = value; }
        }
    }
}
