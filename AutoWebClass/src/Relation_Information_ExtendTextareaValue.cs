/*
 * Describes a link entity in the AutoWebSiteModel model that joins an Information entity to an
 * ExtendTextareaValue entity. Its own state is a required integer key plus two nullable integer
 * foreign keys. Scalar writes are bracketed by EntityObject's Changing and Changed reports so that
 * change tracking records them. The related objects are not stored in this class. Both navigation
 * properties read and assign through references that the relationship manager looks up by
 * association name and role.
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
    /// IsReference=true makes the data contract serializer emit a repeated object once and point
    /// back to it, so that Information and this link can refer to each other without endless
    /// output.
    /// </summary>
    [EdmEntityType(NamespaceName="AutoWebSiteModel", Name="Relation_Information_ExtendTextareaValue")]
    [DataContract(IsReference=true)]
    [Serializable]
    public class Relation_Information_ExtendTextareaValue : EntityObject
    {
        /// <summary>
        /// These fields hold only the scalar columns. The related entities are reached through the
        /// relationship manager.
        /// </summary>
        private int _Id;
        private int? _InformationId;
        private int? _ExtendTextareaValueId;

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
                // The inequality test keeps an equal key assignment from reaching
                // ReportPropertyChanging, which the change tracker uses to reject key edits on
                // attached entities. For example, with Id 2, assigning 2 is silent, while
                // assigning 9 is reported before and after the store.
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
                // This setter always notifies, even when the value is repeated, because it has no
                // equality check. Null is allowed because the column is nullable.
                this.ReportPropertyChanging("InformationId");
                this._InformationId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("InformationId");
            }
        }
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public int? ExtendTextareaValueId
        {
            get
            {
                return this._ExtendTextareaValueId;
            }
            set
            {
                this.ReportPropertyChanging("ExtendTextareaValueId");
                this._ExtendTextareaValueId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExtendTextareaValueId");
            }
        }
        /// <summary>
        /// DataMember includes this object in data contract output, while SoapIgnore and XmlIgnore
        /// keep it out of SOAP and XML output.
        /// </summary>
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("AutoWebSiteModel", "FK_Relation_Information_ExtendTextareaValue_ExtendTextareaValue", "ExtendTextareaValue")]
        [XmlIgnore]
        public ExtendTextareaValue ExtendTextareaValue
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTextareaValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTextareaValue_ExtendTextareaValue", "ExtendTextareaValue").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTextareaValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTextareaValue_ExtendTextareaValue", "ExtendTextareaValue").Value = value;
            }
        }
        [DataMember]
        [Browsable(false)]
        public EntityReference<ExtendTextareaValue> ExtendTextareaValueReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTextareaValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTextareaValue_ExtendTextareaValue", "ExtendTextareaValue");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendTextareaValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTextareaValue_ExtendTextareaValue", "ExtendTextareaValue", value);
                }
            }
        }
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("AutoWebSiteModel", "FK_Relation_Information_ExtendTextareaValue_Information", "Information")]
        [DataMember]
        [XmlIgnore]
        public Information Information
        {
            get
            {
                // Value is null when the reference holds no Information. Setting the property
                // through the setter below replaces or clears the related object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendTextareaValue_Information", "Information").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendTextareaValue_Information", "Information").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember]
        public EntityReference<Information> InformationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendTextareaValue_Information", "Information");
            }
            set
            {
                // Null assignments are skipped, so this setter cannot clear the reference. A
                // non-null EntityReference is initialized against this entity with the same
                // association and role strings as the getter.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendTextareaValue_Information", "Information", value);
                }
            }
        }

        /// <summary>
        /// Returns a new link with only Id set. The foreign keys and navigation references are left
        /// empty.
        /// </summary>
        public static Relation_Information_ExtendTextareaValue CreateRelation_Information_ExtendTextareaValue(int id)
        {
            return new Relation_Information_ExtendTextareaValue { Id = id };
        }
    }
}
