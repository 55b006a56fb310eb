/*
 * Represents one association row that ties an Information entity to an ExtendRadioValue entity in
 * the AutoWebSiteModel conceptual model. It stores a required integer key and two nullable integer
 * foreign keys in fields. Every scalar setter wraps its write between the Changing and Changed
 * reports of EntityObject, so a context tracking the object sees the edit. Navigation to either
 * side goes through the relationship manager under a fixed association name and role. Because of
 * this, the direct property and the Reference property on each side share one underlying
 * reference.
 */
namespace AutoWebClass
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// The attribute names must match the AutoWebSiteModel entity type, or the context cannot map
    /// rows to this class.
    /// </summary>
    [EdmEntityType(NamespaceName="AutoWebSiteModel", Name="Relation_Information_ExtendRadioValue")]
    [DataContract(IsReference=true)]
    [Serializable]
    public class Relation_Information_ExtendRadioValue : EntityObject
    {
        private int _Id;
        private int? _InformationId;
        private int? _ExtendRadioValueId;

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Assigning the current key is a no-op, and only a different value is reported.
                // For example, going from 10 to 10 raises nothing, while going from 10 to 11
                // raises both reports. The tracker refuses a different key on an attached entity,
                // so the guard keeps an equal assignment harmless.
                if (this._Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    this._Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? InformationId
        {
            get
            {
                return this._InformationId;
            }
            set
            {
                this.ReportPropertyChanging("InformationId");
                this._InformationId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("InformationId");
            }
        }
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? ExtendRadioValueId
        {
            get
            {
                return this._ExtendRadioValueId;
            }
            set
            {
                // Reports a change on every assignment, equal or not. Null means no
                // ExtendRadioValue key is stored.
                this.ReportPropertyChanging("ExtendRadioValueId");
                this._ExtendRadioValueId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExtendRadioValueId");
            }
        }
        /// <summary>
        /// XML and SOAP serializers skip this navigation object. Only data contract serialization
        /// includes it, relying on IsReference for the cycle.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("AutoWebSiteModel", "FK_Relation_Information_ExtendRadioValue_ExtendRadioValue", "ExtendRadioValue")]
        public ExtendRadioValue ExtendRadioValue
        {
            get
            {
                // Gives null when the reference holds no ExtendRadioValue, for example when it has
                // not been attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendRadioValue>("AutoWebSiteModel.FK_Relation_Information_ExtendRadioValue_ExtendRadioValue", "ExtendRadioValue").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendRadioValue>("AutoWebSiteModel.FK_Relation_Information_ExtendRadioValue_ExtendRadioValue", "ExtendRadioValue").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides the raw EntityReference from property grids, leaving
        /// ExtendRadioValue as the visible property.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<ExtendRadioValue> ExtendRadioValueReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendRadioValue>("AutoWebSiteModel.FK_Relation_Information_ExtendRadioValue_ExtendRadioValue", "ExtendRadioValue");
            }
            set
            {
                // A null value is dropped, so the existing reference survives. A non-null value
                // goes to InitializeRelatedReference under the same association string as the
                // getter.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendRadioValue>("AutoWebSiteModel.FK_Relation_Information_ExtendRadioValue_ExtendRadioValue", "ExtendRadioValue", value);
                }
            }
        }
        [SoapIgnore]
        [XmlIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("AutoWebSiteModel", "FK_Relation_Information_ExtendRadioValue_Information", "Information")]
        public Information Information
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendRadioValue_Information", "Information").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendRadioValue_Information", "Information").Value = value;
            }
        }
        [DataMember]
        [Browsable(false)]
        public EntityReference<Information> InformationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendRadioValue_Information", "Information");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendRadioValue_Information", "Information", value);
                }
            }
        }

        /// <summary>
        /// Creates an instance with only the key set. Both foreign keys remain null and no related
        /// entity is attached.
        /// </summary>
        public static Relation_Information_ExtendRadioValue CreateRelation_Information_ExtendRadioValue(int id)
        {
            return new Relation_Information_ExtendRadioValue { Id = id };
        }
    }
}
