/*
 * Maps one link row joining an Information entity to an ExtendPictureValue entity in the
 * AutoWebSiteModel model. It has a non-null key and two nullable foreign key integers. Each scalar
 * write raises the inherited EntityObject change notifications around storing the field, so an
 * attached context can track the edit. For each related side, the direct navigation property and
 * its Reference property both resolve the same EntityReference from the relationship manager.
 * Changing either one is therefore seen through the other.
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
    /// IsReference=true lets the data contract serializer write a repeated object once and point
    /// back to it, so the links to and from Information do not loop.
    /// </summary>
    [EdmEntityType(NamespaceName="AutoWebSiteModel", Name="Relation_Information_ExtendPictureValue")]
    [DataContract(IsReference=true)]
    [Serializable]
    public class Relation_Information_ExtendPictureValue : EntityObject
    {
        private int _Id;
        private int? _InformationId;
        private int? _ExtendPictureValueId;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // The equality guard means that assigning the current key raises no notifications.
                // This matters because the change tracker does not allow the key of an attached
                // entity to be changed. For example, with Id 3, setting 3 again is a no-op, while
                // setting 4 raises Changing and Changed around the store.
                if (this._Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    this._Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public int? InformationId
        {
            get
            {
                return this._InformationId;
            }
            set
            {
                // This setter has no equality guard, so each assignment raises both notifications,
                // even when the value is the same. Null is valid because the property is declared
                // nullable.
                this.ReportPropertyChanging("InformationId");
                this._InformationId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("InformationId");
            }
        }
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? ExtendPictureValueId
        {
            get
            {
                return this._ExtendPictureValueId;
            }
            set
            {
                this.ReportPropertyChanging("ExtendPictureValueId");
                this._ExtendPictureValueId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExtendPictureValueId");
            }
        }
        /// <summary>
        /// The object is serialized as a data member but skipped by SOAP and XML serialization.
        /// Only the data contract path carries the related ExtendPictureValue.
        /// </summary>
        [DataMember]
        [EdmRelationshipNavigationProperty("AutoWebSiteModel", "FK_Relation_Information_ExtendPictureValue_ExtendPictureValue", "ExtendPictureValue")]
        [SoapIgnore]
        [XmlIgnore]
        public ExtendPictureValue ExtendPictureValue
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendPictureValue>("AutoWebSiteModel.FK_Relation_Information_ExtendPictureValue_ExtendPictureValue", "ExtendPictureValue").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendPictureValue>("AutoWebSiteModel.FK_Relation_Information_ExtendPictureValue_ExtendPictureValue", "ExtendPictureValue").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember]
        public EntityReference<ExtendPictureValue> ExtendPictureValueReference
        {
            get
            {
                // Returns the EntityReference itself rather than its Value. Through it a caller
                // can check, load or replace the relation.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendPictureValue>("AutoWebSiteModel.FK_Relation_Information_ExtendPictureValue_ExtendPictureValue", "ExtendPictureValue");
            }
            set
            {
                // Null is ignored, so the relation is never cleared through this setter. Assigning
                // null to ExtendPictureValue instead sets the reference's Value to null.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendPictureValue>("AutoWebSiteModel.FK_Relation_Information_ExtendPictureValue_ExtendPictureValue", "ExtendPictureValue", value);
                }
            }
        }
        [XmlIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("AutoWebSiteModel", "FK_Relation_Information_ExtendPictureValue_Information", "Information")]
        [SoapIgnore]
        public Information Information
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendPictureValue_Information", "Information").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendPictureValue_Information", "Information").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) keeps this reference out of designer property lists.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<Information> InformationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendPictureValue_Information", "Information");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendPictureValue_Information", "Information", value);
                }
            }
        }

        /// <summary>
        /// Only Id is set. InformationId and ExtendPictureValueId stay null until they are
        /// assigned.
        /// </summary>
        public static Relation_Information_ExtendPictureValue CreateRelation_Information_ExtendPictureValue(int id)
        {
            return new Relation_Information_ExtendPictureValue { Id = id };
        }
    }
}
