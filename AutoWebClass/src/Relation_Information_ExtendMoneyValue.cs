/*
 * Models the link between an Information entity and an ExtendMoneyValue entity as its own
 * AutoWebSiteModel entity type. The link carries a non-null key and two nullable foreign key
 * integers. Writes to the scalar properties pass through the EntityObject change notifications
 * before and after the field is stored. The related objects themselves are never held in fields
 * here. The navigation properties and their Reference counterparts fetch and replace them through
 * the relationship manager by association name and role.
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
    /// The entity type name and namespace must match the conceptual model so the object context can
    /// map rows to this class.
    /// </summary>
    [EdmEntityType(NamespaceName="AutoWebSiteModel", Name="Relation_Information_ExtendMoneyValue")]
    [DataContract(IsReference=true)]
    [Serializable]
    public class Relation_Information_ExtendMoneyValue : EntityObject
    {
        /// <summary>
        /// Only the scalar columns are kept in fields. The related entities are tracked by the
        /// relationship manager instead.
        /// </summary>
        private int _Id;
        private int? _InformationId;
        private int? _ExtendMoneyValueId;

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
                // The guard skips the change reports when the key is unchanged. The change tracker
                // does not accept a different key for an attached entity, so only a real change
                // reaches ReportPropertyChanging. For example, 7 to 7 is silent, while 7 to 8 is
                // reported.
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
                // This setter always reports a change, even when the same value is assigned again.
                // SetValidValue is the framework's validation step for scalar values.
                this.ReportPropertyChanging("InformationId");
                this._InformationId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("InformationId");
            }
        }
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public int? ExtendMoneyValueId
        {
            get
            {
                return this._ExtendMoneyValueId;
            }
            set
            {
                this.ReportPropertyChanging("ExtendMoneyValueId");
                this._ExtendMoneyValueId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExtendMoneyValueId");
            }
        }
        /// <summary>
        /// XmlIgnore and SoapIgnore leave the navigation object out of XML and SOAP output, while
        /// DataMember keeps it in data contract output, where IsReference handles the cycle back to
        /// this link.
        /// </summary>
        [XmlIgnore]
        [EdmRelationshipNavigationProperty("AutoWebSiteModel", "FK_Relation_Information_ExtendMoneyValue_ExtendMoneyValue", "ExtendMoneyValue")]
        [SoapIgnore]
        [DataMember]
        public ExtendMoneyValue ExtendMoneyValue
        {
            get
            {
                // Reading Value gives the attached ExtendMoneyValue, or null when none is present
                // in the reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendMoneyValue>("AutoWebSiteModel.FK_Relation_Information_ExtendMoneyValue_ExtendMoneyValue", "ExtendMoneyValue").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendMoneyValue>("AutoWebSiteModel.FK_Relation_Information_ExtendMoneyValue_ExtendMoneyValue", "ExtendMoneyValue").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember]
        public EntityReference<ExtendMoneyValue> ExtendMoneyValueReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendMoneyValue>("AutoWebSiteModel.FK_Relation_Information_ExtendMoneyValue_ExtendMoneyValue", "ExtendMoneyValue");
            }
            set
            {
                // A null reference is not applied, so the existing EntityReference stays as it
                // was. A non-null one is initialized under the same association and role strings
                // that the getter uses.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendMoneyValue>("AutoWebSiteModel.FK_Relation_Information_ExtendMoneyValue_ExtendMoneyValue", "ExtendMoneyValue", value);
                }
            }
        }
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("AutoWebSiteModel", "FK_Relation_Information_ExtendMoneyValue_Information", "Information")]
        public Information Information
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendMoneyValue_Information", "Information").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendMoneyValue_Information", "Information").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides this raw reference from property grids. The Information property
        /// above is the usual way to read or set the related object.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<Information> InformationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendMoneyValue_Information", "Information");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendMoneyValue_Information", "Information", value);
                }
            }
        }

        /// <summary>
        /// Builds an instance with only its required key set. The foreign key values and both
        /// navigation references are left empty.
        /// </summary>
        public static Relation_Information_ExtendMoneyValue CreateRelation_Information_ExtendMoneyValue(int id)
        {
            return new Relation_Information_ExtendMoneyValue { Id = id };
        }
    }
}
