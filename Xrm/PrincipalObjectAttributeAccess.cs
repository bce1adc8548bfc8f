namespace Xrm
{
	/// <summary>
	/// Contains records associated with principal permissions to entity records.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3448")]
	[Microsoft.Xrm.Sdk.Client.EntityLogicalNameAttribute("principalobjectattributeaccess")]
	public class PrincipalObjectAttributeAccess : Microsoft.Xrm.Sdk.Entity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public PrincipalObjectAttributeAccess() : 
				base(EntityLogicalName)
		{
		}
		
		public const string EntityLogicalName = "principalobjectattributeaccess";

		public const int EntityTypeCode = 44;
		
		#region Event Handling
		
		[method: System.Diagnostics.DebuggerNonUserCode()]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		[method: System.Diagnostics.DebuggerNonUserCode()]
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[System.Diagnostics.DebuggerNonUserCode()]
		private void OnPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCode()]
		private void OnPropertyChanging(string propertyName)
		{
			if ((this.PropertyChanging != null))
			{
				PropertyChanging(this, new System.ComponentModel.PropertyChangingEventArgs(propertyName));
			}
		}
		#endregion
		
		/// <summary>
		/// Unique identifier of attribute.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("attributeid")]
		public System.Nullable<System.Guid> AttributeId
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetAttributeValue<System.Nullable<System.Guid>>("attributeid");
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("AttributeId");
				this.SetAttributeValue("attributeid", value);
				this.OnPropertyChanged("AttributeId");
			}
		}
		
		/// <summary>
		/// Unique identifier of the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Microsoft.Xrm.Sdk.EntityReference ObjectId
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetAttributeValue<Microsoft.Xrm.Sdk.EntityReference>("objectid");
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("ObjectId");
				this.SetAttributeValue("objectid", value);
				this.OnPropertyChanged("ObjectId");
			}
		}
		
		/// <summary>
		/// Unique identifier of the organization associated with the principalobjectattributeaccess.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("organizationid")]
		public Microsoft.Xrm.Sdk.EntityReference OrganizationId
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetAttributeValue<Microsoft.Xrm.Sdk.EntityReference>("organizationid");
			}
		}
		
		/// <summary>
		/// Unique identifier of user, team, organization, or site associated with the entity.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("principalid")]
		public Microsoft.Xrm.Sdk.EntityReference PrincipalId
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetAttributeValue<Microsoft.Xrm.Sdk.EntityReference>("principalid");
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("PrincipalId");
				this.SetAttributeValue("principalid", value);
				this.OnPropertyChanged("PrincipalId");
			}
		}
		
		/// <summary>
		/// Unique identifier of principalobjectattributeaccess.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("principalobjectattributeaccessid")]
		public System.Nullable<System.Guid> PrincipalObjectAttributeAccessId
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetAttributeValue<System.Nullable<System.Guid>>("principalobjectattributeaccessid");
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("PrincipalObjectAttributeAccessId");
				this.SetAttributeValue("principalobjectattributeaccessid", value);
				if (value.HasValue)
				{
					base.Id = value.Value;
				}
				else
				{
					base.Id = System.Guid.Empty;
				}
				this.OnPropertyChanged("PrincipalObjectAttributeAccessId");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("principalobjectattributeaccessid")]
		public override System.Guid Id
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return base.Id;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.PrincipalObjectAttributeAccessId = value;
			}
		}
		
		/// <summary>
		/// Users read access to the attribute.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("readaccess")]
		public System.Nullable<bool> ReadAccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetAttributeValue<System.Nullable<bool>>("readaccess");
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("ReadAccess");
				this.SetAttributeValue("readaccess", value);
				this.OnPropertyChanged("ReadAccess");
			}
		}
		
		/// <summary>
		/// Users write access to the attribute.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("updateaccess")]
		public System.Nullable<bool> UpdateAccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetAttributeValue<System.Nullable<bool>>("updateaccess");
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("UpdateAccess");
				this.SetAttributeValue("updateaccess", value);
				this.OnPropertyChanged("UpdateAccess");
			}
		}
		
		/// <summary>
		/// Version Number
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("versionnumber")]
		public System.Nullable<long> VersionNumber
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetAttributeValue<System.Nullable<long>>("versionnumber");
			}
		}
		
		/// <summary>
		/// N:N, "userentityinstancedata_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_principalobjectattributeaccess")]
		public System.Collections.Generic.IEnumerable<Xrm.UserEntityInstanceData> userentityinstancedata_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntities<Xrm.UserEntityInstanceData>("userentityinstancedata_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("userentityinstancedata_principalobjectattributeaccess");
				this.SetRelatedEntities<Xrm.UserEntityInstanceData>("userentityinstancedata_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("userentityinstancedata_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "account_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("account_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Account account_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Account>("account_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("account_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Account>("account_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("account_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "appointment_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("appointment_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Appointment appointment_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Appointment>("appointment_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("appointment_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Appointment>("appointment_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("appointment_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "businessunit_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("businessunit_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.BusinessUnit businessunit_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.BusinessUnit>("businessunit_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("businessunit_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.BusinessUnit>("businessunit_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("businessunit_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "campaign_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("campaign_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Campaign campaign_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Campaign>("campaign_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("campaign_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Campaign>("campaign_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("campaign_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "campaignactivity_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("campaignactivity_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.CampaignActivity campaignactivity_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.CampaignActivity>("campaignactivity_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("campaignactivity_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.CampaignActivity>("campaignactivity_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("campaignactivity_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "campaignresponse_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("campaignresponse_principalobjectattributeaccess")]
		public Xrm.CampaignResponse campaignresponse_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.CampaignResponse>("campaignresponse_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("campaignresponse_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.CampaignResponse>("campaignresponse_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("campaignresponse_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "competitor_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("competitor_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Competitor competitor_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Competitor>("competitor_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("competitor_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Competitor>("competitor_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("competitor_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "connection_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("connection_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Connection connection_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Connection>("connection_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("connection_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Connection>("connection_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("connection_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "contact_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("contact_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Contact contact_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Contact>("contact_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("contact_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Contact>("contact_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("contact_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "contract_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("contract_principalobjectattributeaccess")]
		public Xrm.Contract contract_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Contract>("contract_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("contract_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Contract>("contract_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("contract_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "contractdetail_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("contractdetail_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ContractDetail contractdetail_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.ContractDetail>("contractdetail_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("contractdetail_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.ContractDetail>("contractdetail_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("contractdetail_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "customeraddress_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("customeraddress_principalobjectattributeaccess")]
		public Xrm.CustomerAddress customeraddress_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.CustomerAddress>("customeraddress_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("customeraddress_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.CustomerAddress>("customeraddress_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("customeraddress_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "email_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("email_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Email email_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Email>("email_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("email_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Email>("email_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("email_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "equipment_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("equipment_principalobjectattributeaccess")]
		public Xrm.Equipment equipment_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Equipment>("equipment_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("equipment_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Equipment>("equipment_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("equipment_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "fax_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("fax_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Fax fax_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Fax>("fax_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("fax_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Fax>("fax_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("fax_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "goal_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("goal_principalobjectattributeaccess")]
		public Xrm.Goal goal_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Goal>("goal_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("goal_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Goal>("goal_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("goal_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "incident_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("incident_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Incident incident_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Incident>("incident_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("incident_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Incident>("incident_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("incident_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "invoice_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("invoice_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Invoice invoice_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Invoice>("invoice_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("invoice_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Invoice>("invoice_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("invoice_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "invoicedetail_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("invoicedetail_principalobjectattributeaccess")]
		public Xrm.InvoiceDetail invoicedetail_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.InvoiceDetail>("invoicedetail_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("invoicedetail_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.InvoiceDetail>("invoicedetail_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("invoicedetail_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "kbarticle_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("kbarticle_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.KbArticle kbarticle_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.KbArticle>("kbarticle_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("kbarticle_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.KbArticle>("kbarticle_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("kbarticle_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "lead_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lead_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Lead lead_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Lead>("lead_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("lead_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Lead>("lead_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("lead_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "letter_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("letter_principalobjectattributeaccess")]
		public Xrm.Letter letter_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Letter>("letter_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("letter_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Letter>("letter_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("letter_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "list_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("list_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.List list_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.List>("list_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("list_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.List>("list_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("list_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "lk_principalobjectattributeaccess_organizationid"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_principalobjectattributeaccess_organizationid"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("organizationid")]
		public Xrm.Organization lk_principalobjectattributeaccess_organizationid
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Organization>("lk_principalobjectattributeaccess_organizationid", null);
			}
		}
		
		/// <summary>
		/// N:1, "mailmergetemplate_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("mailmergetemplate_principalobjectattributeaccess")]
		public Xrm.MailMergeTemplate mailmergetemplate_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.MailMergeTemplate>("mailmergetemplate_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("mailmergetemplate_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.MailMergeTemplate>("mailmergetemplate_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("mailmergetemplate_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "msdyn_postalbum_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("msdyn_postalbum_PrincipalObjectAttributeAccesses")]
		public Xrm.msdyn_PostAlbum msdyn_postalbum_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.msdyn_PostAlbum>("msdyn_postalbum_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("msdyn_postalbum_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.msdyn_PostAlbum>("msdyn_postalbum_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("msdyn_postalbum_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "msdyn_postconfig_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("msdyn_postconfig_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.msdyn_PostConfig msdyn_postconfig_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.msdyn_PostConfig>("msdyn_postconfig_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("msdyn_postconfig_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.msdyn_PostConfig>("msdyn_postconfig_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("msdyn_postconfig_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "msdyn_postruleconfig_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("msdyn_postruleconfig_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.msdyn_PostRuleConfig msdyn_postruleconfig_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.msdyn_PostRuleConfig>("msdyn_postruleconfig_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("msdyn_postruleconfig_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.msdyn_PostRuleConfig>("msdyn_postruleconfig_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("msdyn_postruleconfig_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "msdyn_wallsavedquery_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("msdyn_wallsavedquery_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.msdyn_wallsavedquery msdyn_wallsavedquery_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.msdyn_wallsavedquery>("msdyn_wallsavedquery_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("msdyn_wallsavedquery_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.msdyn_wallsavedquery>("msdyn_wallsavedquery_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("msdyn_wallsavedquery_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "msdyn_wallsavedqueryusersettings_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("msdyn_wallsavedqueryusersettings_PrincipalObjectAttributeAccesses")]
		public Xrm.msdyn_wallsavedqueryusersettings msdyn_wallsavedqueryusersettings_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.msdyn_wallsavedqueryusersettings>("msdyn_wallsavedqueryusersettings_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("msdyn_wallsavedqueryusersettings_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.msdyn_wallsavedqueryusersettings>("msdyn_wallsavedqueryusersettings_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("msdyn_wallsavedqueryusersettings_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "lantebex_licensing_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lantebex_licensing_PrincipalObjectAttributeAccesses")]
		public Xrm.lantebex_licensing lantebex_licensing_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.lantebex_licensing>("lantebex_licensing_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("lantebex_licensing_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.lantebex_licensing>("lantebex_licensing_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("lantebex_licensing_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_account_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_account_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_account privavia_account_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_account>("privavia_account_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_account_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_account>("privavia_account_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_account_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_billinginformation_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_billinginformation_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_billinginformation privavia_billinginformation_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_billinginformation>("privavia_billinginformation_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_billinginformation_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_billinginformation>("privavia_billinginformation_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_billinginformation_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_billinglineitems_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_billinglineitems_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_billinglineitems privavia_billinglineitems_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_billinglineitems>("privavia_billinglineitems_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_billinglineitems_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_billinglineitems>("privavia_billinglineitems_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_billinglineitems_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_contact_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_contact_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_contact privavia_contact_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_contact>("privavia_contact_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_contact_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_contact>("privavia_contact_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_contact_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_customeraddress_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_customeraddress_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_customeraddress privavia_customeraddress_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_customeraddress>("privavia_customeraddress_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_customeraddress_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_customeraddress>("privavia_customeraddress_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_customeraddress_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_designation_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_designation_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_designation privavia_designation_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_designation>("privavia_designation_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_designation_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_designation>("privavia_designation_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_designation_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_estimate_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_estimate_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_estimate privavia_estimate_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_estimate>("privavia_estimate_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_estimate_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_estimate>("privavia_estimate_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_estimate_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_estimatelineitems_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_estimatelineitems_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_estimatelineitems privavia_estimatelineitems_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_estimatelineitems>("privavia_estimatelineitems_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_estimatelineitems_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_estimatelineitems>("privavia_estimatelineitems_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_estimatelineitems_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_expense_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_expense_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_expense privavia_expense_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_expense>("privavia_expense_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_expense_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_expense>("privavia_expense_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_expense_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_expensetype_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_expensetype_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_expensetype privavia_expensetype_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_expensetype>("privavia_expensetype_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_expensetype_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_expensetype>("privavia_expensetype_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_expensetype_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_invoice_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_invoice_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_invoice privavia_invoice_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_invoice>("privavia_invoice_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_invoice_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_invoice>("privavia_invoice_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_invoice_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_invoicedetail_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_invoicedetail_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_invoicedetail privavia_invoicedetail_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_invoicedetail>("privavia_invoicedetail_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_invoicedetail_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_invoicedetail>("privavia_invoicedetail_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_invoicedetail_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_invoiceprinter_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_invoiceprinter_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_invoiceprinter privavia_invoiceprinter_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_invoiceprinter>("privavia_invoiceprinter_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_invoiceprinter_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_invoiceprinter>("privavia_invoiceprinter_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_invoiceprinter_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_issue_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_issue_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_issue privavia_issue_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_issue>("privavia_issue_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_issue_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_issue>("privavia_issue_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_issue_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_jobtaskdependencie_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_jobtaskdependencie_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_jobtaskdependencie privavia_jobtaskdependencie_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_jobtaskdependencie>("privavia_jobtaskdependencie_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_jobtaskdependencie_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_jobtaskdependencie>("privavia_jobtaskdependencie_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_jobtaskdependencie_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_jobtaskresource_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_jobtaskresource_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_jobtaskresource privavia_jobtaskresource_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_jobtaskresource>("privavia_jobtaskresource_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_jobtaskresource_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_jobtaskresource>("privavia_jobtaskresource_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_jobtaskresource_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_jobtasksegment_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_jobtasksegment_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_jobtasksegment privavia_jobtasksegment_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_jobtasksegment>("privavia_jobtasksegment_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_jobtasksegment_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_jobtasksegment>("privavia_jobtasksegment_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_jobtasksegment_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_jobtasktemplate_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_jobtasktemplate_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_jobtasktemplate privavia_jobtasktemplate_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_jobtasktemplate>("privavia_jobtasktemplate_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_jobtasktemplate_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_jobtasktemplate>("privavia_jobtasktemplate_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_jobtasktemplate_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_jobtasktemplatedependency_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_jobtasktemplatedependency_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_jobtasktemplatedependency privavia_jobtasktemplatedependency_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_jobtasktemplatedependency>("privavia_jobtasktemplatedependency_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_jobtasktemplatedependency_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_jobtasktemplatedependency>("privavia_jobtasktemplatedependency_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_jobtasktemplatedependency_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_milestone_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_milestone_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_milestone privavia_milestone_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_milestone>("privavia_milestone_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_milestone_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_milestone>("privavia_milestone_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_milestone_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_phase_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_phase_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_phase privavia_phase_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_phase>("privavia_phase_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_phase_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_phase>("privavia_phase_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_phase_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_project_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_project_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_project privavia_project_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_project>("privavia_project_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_project_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_project>("privavia_project_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_project_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_projectresource_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_projectresource_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_projectresource privavia_projectresource_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_projectresource>("privavia_projectresource_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_projectresource_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_projectresource>("privavia_projectresource_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_projectresource_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_projecttask_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_projecttask_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_projecttask privavia_projecttask_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_projecttask>("privavia_projecttask_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_projecttask_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_projecttask>("privavia_projecttask_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_projecttask_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_projecttemplate_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_projecttemplate_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_projecttemplate privavia_projecttemplate_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_projecttemplate>("privavia_projecttemplate_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_projecttemplate_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_projecttemplate>("privavia_projecttemplate_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_projecttemplate_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_resource_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_resource_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_resource privavia_resource_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_resource>("privavia_resource_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_resource_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_resource>("privavia_resource_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_resource_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_resourcegroup_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_resourcegroup_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_resourcegroup privavia_resourcegroup_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_resourcegroup>("privavia_resourcegroup_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_resourcegroup_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_resourcegroup>("privavia_resourcegroup_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_resourcegroup_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_resourceutil_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_resourceutil_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_resourceutil privavia_resourceutil_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_resourceutil>("privavia_resourceutil_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_resourceutil_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_resourceutil>("privavia_resourceutil_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_resourceutil_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_resourceworktypecost_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_resourceworktypecost_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_resourceworktypecost privavia_resourceworktypecost_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_resourceworktypecost>("privavia_resourceworktypecost_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_resourceworktypecost_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_resourceworktypecost>("privavia_resourceworktypecost_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_resourceworktypecost_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_timeandbillingsettings_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_timeandbillingsettings_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_timeandbillingsettings privavia_timeandbillingsettings_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_timeandbillingsettings>("privavia_timeandbillingsettings_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_timeandbillingsettings_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_timeandbillingsettings>("privavia_timeandbillingsettings_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_timeandbillingsettings_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_timeposting_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_timeposting_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_timeposting privavia_timeposting_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_timeposting>("privavia_timeposting_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_timeposting_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_timeposting>("privavia_timeposting_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_timeposting_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_timesheet_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_timesheet_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_timesheet privavia_timesheet_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_timesheet>("privavia_timesheet_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_timesheet_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_timesheet>("privavia_timesheet_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_timesheet_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_timesheettemplate_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_timesheettemplate_PrincipalObjectAttributeAccesses")]
		public Xrm.privavia_timesheettemplate privavia_timesheettemplate_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_timesheettemplate>("privavia_timesheettemplate_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_timesheettemplate_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_timesheettemplate>("privavia_timesheettemplate_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_timesheettemplate_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_timesheettemplatelineitems_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_timesheettemplatelineitems_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_timesheettemplatelineitems privavia_timesheettemplatelineitems_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_timesheettemplatelineitems>("privavia_timesheettemplatelineitems_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_timesheettemplatelineitems_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_timesheettemplatelineitems>("privavia_timesheettemplatelineitems_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_timesheettemplatelineitems_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_worktype_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_worktype_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_worktype privavia_worktype_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_worktype>("privavia_worktype_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_worktype_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_worktype>("privavia_worktype_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_worktype_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "privavia_worktypecost_PrincipalObjectAttributeAccesses"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_worktypecost_PrincipalObjectAttributeAccesses"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_worktypecost privavia_worktypecost_PrincipalObjectAttributeAccesses
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_worktypecost>("privavia_worktypecost_PrincipalObjectAttributeAccesses", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("privavia_worktypecost_PrincipalObjectAttributeAccesses");
				this.SetRelatedEntity<Xrm.privavia_worktypecost>("privavia_worktypecost_PrincipalObjectAttributeAccesses", null, value);
				this.OnPropertyChanged("privavia_worktypecost_PrincipalObjectAttributeAccesses");
			}
		}
		
		/// <summary>
		/// N:1, "opportunity_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("opportunity_principalobjectattributeaccess")]
		public Xrm.Opportunity opportunity_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Opportunity>("opportunity_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("opportunity_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Opportunity>("opportunity_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("opportunity_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "opportunityproduct_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("opportunityproduct_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.OpportunityProduct opportunityproduct_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.OpportunityProduct>("opportunityproduct_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("opportunityproduct_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.OpportunityProduct>("opportunityproduct_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("opportunityproduct_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "phonecall_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("phonecall_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.PhoneCall phonecall_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.PhoneCall>("phonecall_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("phonecall_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.PhoneCall>("phonecall_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("phonecall_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "pricelevel_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("pricelevel_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.PriceLevel pricelevel_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.PriceLevel>("pricelevel_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("pricelevel_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.PriceLevel>("pricelevel_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("pricelevel_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "product_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("product_principalobjectattributeaccess")]
		public Xrm.Product product_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Product>("product_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("product_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Product>("product_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("product_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "queue_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("queue_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Queue queue_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Queue>("queue_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("queue_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Queue>("queue_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("queue_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "queueitem_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("queueitem_principalobjectattributeaccess")]
		public Xrm.QueueItem queueitem_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.QueueItem>("queueitem_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("queueitem_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.QueueItem>("queueitem_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("queueitem_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "quote_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("quote_principalobjectattributeaccess")]
		public Xrm.Quote quote_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Quote>("quote_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("quote_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Quote>("quote_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("quote_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "quotedetail_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("quotedetail_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.QuoteDetail quotedetail_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.QuoteDetail>("quotedetail_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("quotedetail_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.QuoteDetail>("quotedetail_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("quotedetail_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "recurringappointmentmaster_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("recurringappointmentmaster_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.RecurringAppointmentMaster recurringappointmentmaster_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.RecurringAppointmentMaster>("recurringappointmentmaster_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("recurringappointmentmaster_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.RecurringAppointmentMaster>("recurringappointmentmaster_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("recurringappointmentmaster_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "reportcategory_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("reportcategory_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ReportCategory reportcategory_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.ReportCategory>("reportcategory_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("reportcategory_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.ReportCategory>("reportcategory_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("reportcategory_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "salesliterature_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("salesliterature_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SalesLiterature salesliterature_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.SalesLiterature>("salesliterature_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("salesliterature_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.SalesLiterature>("salesliterature_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("salesliterature_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "salesorder_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("salesorder_principalobjectattributeaccess")]
		public Xrm.SalesOrder salesorder_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.SalesOrder>("salesorder_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("salesorder_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.SalesOrder>("salesorder_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("salesorder_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "salesorderdetail_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("salesorderdetail_principalobjectattributeaccess")]
		public Xrm.SalesOrderDetail salesorderdetail_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.SalesOrderDetail>("salesorderdetail_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("salesorderdetail_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.SalesOrderDetail>("salesorderdetail_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("salesorderdetail_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "serviceappointment_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("serviceappointment_principalobjectattributeaccess")]
		public Xrm.ServiceAppointment serviceappointment_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.ServiceAppointment>("serviceappointment_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("serviceappointment_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.ServiceAppointment>("serviceappointment_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("serviceappointment_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "sharepointdocumentlocation_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("sharepointdocumentlocation_principalobjectattributeaccess")]
		public Xrm.SharePointDocumentLocation sharepointdocumentlocation_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.SharePointDocumentLocation>("sharepointdocumentlocation_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("sharepointdocumentlocation_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.SharePointDocumentLocation>("sharepointdocumentlocation_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("sharepointdocumentlocation_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "sharepointsite_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("sharepointsite_principalobjectattributeaccess")]
		public Xrm.SharePointSite sharepointsite_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.SharePointSite>("sharepointsite_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("sharepointsite_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.SharePointSite>("sharepointsite_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("sharepointsite_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "systemuser_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("systemuser_principalobjectattributeaccess")]
		public Xrm.SystemUser systemuser_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.SystemUser>("systemuser_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("systemuser_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.SystemUser>("systemuser_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("systemuser_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "systemuser_principalobjectattributeaccess_principalid"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("systemuser_principalobjectattributeaccess_principalid"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("principalid")]
		public Xrm.SystemUser systemuser_principalobjectattributeaccess_principalid
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.SystemUser>("systemuser_principalobjectattributeaccess_principalid", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("systemuser_principalobjectattributeaccess_principalid");
				this.SetRelatedEntity<Xrm.SystemUser>("systemuser_principalobjectattributeaccess_principalid", null, value);
				this.OnPropertyChanged("systemuser_principalobjectattributeaccess_principalid");
			}
		}
		
		/// <summary>
		/// N:1, "task_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid"), Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("task_principalobjectattributeaccess")]
		public Xrm.Task task_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Task>("task_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("task_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Task>("task_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("task_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "team_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("team_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Team team_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Team>("team_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("team_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Team>("team_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("team_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, "team_principalobjectattributeaccess_principalid"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("team_principalobjectattributeaccess_principalid"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("principalid")]
		public Xrm.Team team_principalobjectattributeaccess_principalid
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Team>("team_principalobjectattributeaccess_principalid", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("team_principalobjectattributeaccess_principalid");
				this.SetRelatedEntity<Xrm.Team>("team_principalobjectattributeaccess_principalid", null, value);
				this.OnPropertyChanged("team_principalobjectattributeaccess_principalid");
			}
		}
		
		/// <summary>
		/// N:1, "territory_principalobjectattributeaccess"
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("territory_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Territory territory_principalobjectattributeaccess
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.GetRelatedEntity<Xrm.Territory>("territory_principalobjectattributeaccess", null);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.OnPropertyChanging("territory_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.Territory>("territory_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("territory_principalobjectattributeaccess");
			}
		}
	}
}
