/*
 * Represents one link between an Information entity and an ExtendIntValue entity as an entity type
 * of the AutoWebSiteModel conceptual model. The link has its own integer key and two nullable
 * integer keys, one for each side. Scalar properties keep their values in private fields and
 * report each write to the change tracking inherited from EntityObject. The two navigation
 * properties and their Reference companions keep no state of their own: they read and write the
 * related objects through the relationship manager, using the association names given in their
 * attributes.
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
    /// IsReference=true makes the data contract serializer write a shared object once and refer
    /// back to it after that. This stops the cycle from this link to its Information and back again
    /// from recursing during serialization.
    /// </summary>
    [EdmEntityType(NamespaceName="AutoWebSiteModel", Name="Relation_Information_ExtendIntValue")]
    [DataContract(IsReference=true)]
    [Serializable]
    public class Relation_Information_ExtendIntValue : EntityObject
    {
        private int _Id;
        private int? _InformationId;
        private int? _ExtendIntValueId;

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
                // The key setter reports a change only when the value differs. With Id 5,
                // assigning 5 does nothing, while assigning 6 raises Changing, stores 6 and then
                // raises Changed. The change tracker rejects a different key on an attached
                // entity, so this guard lets an equal assignment pass without error.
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
                // This setter has no equality check, unlike Id, so every assignment raises the
                // Changing and Changed reports, even an equal one. Null is accepted because the
                // column is declared nullable.
                this.ReportPropertyChanging("InformationId");
                this._InformationId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("InformationId");
            }
        }
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? ExtendIntValueId
        {
            get
            {
                return this._ExtendIntValueId;
            }
            set
            {
                this.ReportPropertyChanging("ExtendIntValueId");
                this._ExtendIntValueId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExtendIntValueId");
            }
        }
        [EdmRelationshipNavigationProperty("AutoWebSiteModel", "FK_Relation_Information_ExtendIntValue_ExtendIntValue", "ExtendIntValue")]
        [XmlIgnore]
        [DataMember]
        [SoapIgnore]
        public ExtendIntValue ExtendIntValue
        {
            get
            {
                // Reads through the relationship manager, using the model-qualified association
                // name and the target role. Value is null when no ExtendIntValue is attached or
                // loaded for this link. These strings must match the model exactly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendIntValue>("AutoWebSiteModel.FK_Relation_Information_ExtendIntValue_ExtendIntValue", "ExtendIntValue").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendIntValue>("AutoWebSiteModel.FK_Relation_Information_ExtendIntValue_ExtendIntValue", "ExtendIntValue").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember]
        public EntityReference<ExtendIntValue> ExtendIntValueReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendIntValue>("AutoWebSiteModel.FK_Relation_Information_ExtendIntValue_ExtendIntValue", "ExtendIntValue");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null reference is passed to InitializeRelatedReference, which wires a
                // reference built outside the manager, such as a deserialized one, to this entity.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendIntValue>("AutoWebSiteModel.FK_Relation_Information_ExtendIntValue_ExtendIntValue", "ExtendIntValue", value);
                }
            }
        }
        [DataMember]
        [EdmRelationshipNavigationProperty("AutoWebSiteModel", "FK_Relation_Information_ExtendIntValue_Information", "Information")]
        [SoapIgnore]
        [XmlIgnore]
        public Information Information
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendIntValue_Information", "Information").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendIntValue_Information", "Information").Value = value;
            }
        }
        [DataMember]
        [Browsable(false)]
        public EntityReference<Information> InformationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendIntValue_Information", "Information");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendIntValue_Information", "Information", value);
                }
            }
        }

        /// <summary>
        /// Sets only the key. Both foreign key values stay null and neither navigation reference is
        /// set, so callers fill those in afterward as needed.
        /// </summary>
        public static Relation_Information_ExtendIntValue CreateRelation_Information_ExtendIntValue(int id)
        {
            return new Relation_Information_ExtendIntValue { Id = id };
        }
    }
}
