namespace Xrm
{
	[System.Runtime.Serialization.DataContractAttribute()]
	[Microsoft.Xrm.Sdk.Client.EntityLogicalNameAttribute("userentityinstancedata")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3448")]
	public class UserEntityInstanceData : Microsoft.Xrm.Sdk.Entity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		public UserEntityInstanceData() : 
				base(EntityLogicalName)
		{
		}
		
		public const string EntityLogicalName = "userentityinstancedata";

		public const int EntityTypeCode = 2501;
		
		#region Events
		
		private System.ComponentModel.PropertyChangedEventHandler onPropertyChanged;
		
		private System.ComponentModel.PropertyChangingEventHandler onPropertyChanging;
		
		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChanged;
				System.ComponentModel.PropertyChangedEventHandler eh;
				do
				{
						eh = handler;
						System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(eh, value)));
						handler = System.Threading.Interlocked.CompareExchange(ref this.onPropertyChanged, handler2, eh);
				}
				while ((handler != eh));
			}
			remove
			{
				System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChanged;
				System.ComponentModel.PropertyChangedEventHandler eh;
				do
				{
						eh = handler;
						System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(eh, value)));
						handler = System.Threading.Interlocked.CompareExchange(ref this.onPropertyChanged, handler2, eh);
				}
				while ((handler != eh));
			}
		}

		/// <summary>
		/// Occurs when a property value is changing.
		/// </summary>
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				System.ComponentModel.PropertyChangingEventHandler handler = this.onPropertyChanging;
				System.ComponentModel.PropertyChangingEventHandler eh;
				do
				{
						eh = handler;
						System.ComponentModel.PropertyChangingEventHandler handler2 = ((System.ComponentModel.PropertyChangingEventHandler)(System.Delegate.Combine(eh, value)));
						handler = System.Threading.Interlocked.CompareExchange(ref this.onPropertyChanging, handler2, eh);
				}
				while ((handler != eh));
			}
			remove
			{
				System.ComponentModel.PropertyChangingEventHandler handler = this.onPropertyChanging;
				System.ComponentModel.PropertyChangingEventHandler eh;
				do
				{
						eh = handler;
						System.ComponentModel.PropertyChangingEventHandler handler2 = ((System.ComponentModel.PropertyChangingEventHandler)(System.Delegate.Remove(eh, value)));
						handler = System.Threading.Interlocked.CompareExchange(ref this.onPropertyChanging, handler2, eh);
				}
				while ((handler != eh));
			}
		}
		
		/// <summary>
		/// Raises the PropertyChanged event
		/// </summary>
		/// <param name="propertyName">The name of the property that changed.</param>
		private void OnPropertyChanged(string propertyName)
		{
			if ((this.onPropertyChanged != null))
			{
				this.onPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises the PropertyChanging event
		/// </summary>
		/// <param name="propertyName">The name of the property that is changing.</param>
		private void OnPropertyChanging(string propertyName)
		{
			if ((this.onPropertyChanging != null))
			{
				this.onPropertyChanging(this, new System.ComponentModel.PropertyChangingEventArgs(propertyName));
			}
		}
		
		#endregion
		
		/// <summary>
		/// The date or time to end common availability for scheduling for the associated user.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("commonend")]
		public System.Nullable<System.DateTime> CommonEnd
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<System.DateTime>>("commonend");
			}
			set
			{
				this.OnPropertyChanging("CommonEnd");
				this.SetAttributeValue("commonend", value);
				this.OnPropertyChanged("CommonEnd");
			}
		}
		
		/// <summary>
		/// The date or time to start common availability for scheduling for the associated user.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("commonstart")]
		public System.Nullable<System.DateTime> CommonStart
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<System.DateTime>>("commonstart");
			}
			set
			{
				this.OnPropertyChanging("CommonStart");
				this.SetAttributeValue("commonstart", value);
				this.OnPropertyChanged("CommonStart");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("duedate")]
		public System.Nullable<System.DateTime> DueDate
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<System.DateTime>>("duedate");
			}
			set
			{
				this.OnPropertyChanging("DueDate");
				this.SetAttributeValue("duedate", value);
				this.OnPropertyChanged("DueDate");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("flagdueby")]
		public System.Nullable<System.DateTime> FlagDueBy
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<System.DateTime>>("flagdueby");
			}
			set
			{
				this.OnPropertyChanging("FlagDueBy");
				this.SetAttributeValue("flagdueby", value);
				this.OnPropertyChanged("FlagDueBy");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("flagrequest")]
		public string FlagRequest
		{
			get
			{
				return this.GetAttributeValue<string>("flagrequest");
			}
			set
			{
				this.OnPropertyChanging("FlagRequest");
				this.SetAttributeValue("flagrequest", value);
				this.OnPropertyChanged("FlagRequest");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("flagstatus")]
		public System.Nullable<int> FlagStatus
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<int>>("flagstatus");
			}
			set
			{
				this.OnPropertyChanging("FlagStatus");
				this.SetAttributeValue("flagstatus", value);
				this.OnPropertyChanged("FlagStatus");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Microsoft.Xrm.Sdk.EntityReference ObjectId
		{
			get
			{
				return this.GetAttributeValue<Microsoft.Xrm.Sdk.EntityReference>("objectid");
			}
			set
			{
				this.OnPropertyChanging("ObjectId");
				this.SetAttributeValue("objectid", value);
				this.OnPropertyChanged("ObjectId");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objecttypecode")]
		public System.Nullable<int> ObjectTypeCode
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<int>>("objecttypecode");
			}
			set
			{
				this.OnPropertyChanging("ObjectTypeCode");
				this.SetAttributeValue("objecttypecode", value);
				this.OnPropertyChanged("ObjectTypeCode");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("ownerid")]
		public Microsoft.Xrm.Sdk.EntityReference OwnerId
		{
			get
			{
				return this.GetAttributeValue<Microsoft.Xrm.Sdk.EntityReference>("ownerid");
			}
			set
			{
				this.OnPropertyChanging("OwnerId");
				this.SetAttributeValue("ownerid", value);
				this.OnPropertyChanged("OwnerId");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("owningbusinessunit")]
		public Microsoft.Xrm.Sdk.EntityReference OwningBusinessUnit
		{
			get
			{
				return this.GetAttributeValue<Microsoft.Xrm.Sdk.EntityReference>("owningbusinessunit");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("owningteam")]
		public Microsoft.Xrm.Sdk.EntityReference OwningTeam
		{
			get
			{
				return this.GetAttributeValue<Microsoft.Xrm.Sdk.EntityReference>("owningteam");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("owninguser")]
		public Microsoft.Xrm.Sdk.EntityReference OwningUser
		{
			get
			{
				return this.GetAttributeValue<Microsoft.Xrm.Sdk.EntityReference>("owninguser");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("personalcategories")]
		public string PersonalCategories
		{
			get
			{
				return this.GetAttributeValue<string>("personalcategories");
			}
			set
			{
				this.OnPropertyChanging("PersonalCategories");
				this.SetAttributeValue("personalcategories", value);
				this.OnPropertyChanged("PersonalCategories");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("reminderset")]
		public System.Nullable<bool> ReminderSet
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<bool>>("reminderset");
			}
			set
			{
				this.OnPropertyChanging("ReminderSet");
				this.SetAttributeValue("reminderset", value);
				this.OnPropertyChanged("ReminderSet");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("remindertime")]
		public System.Nullable<System.DateTime> ReminderTime
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<System.DateTime>>("remindertime");
			}
			set
			{
				this.OnPropertyChanging("ReminderTime");
				this.SetAttributeValue("remindertime", value);
				this.OnPropertyChanged("ReminderTime");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("starttime")]
		public System.Nullable<System.DateTime> StartTime
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<System.DateTime>>("starttime");
			}
			set
			{
				this.OnPropertyChanging("StartTime");
				this.SetAttributeValue("starttime", value);
				this.OnPropertyChanged("StartTime");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("todoitemflags")]
		public System.Nullable<int> ToDoItemFlags
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<int>>("todoitemflags");
			}
			set
			{
				this.OnPropertyChanging("ToDoItemFlags");
				this.SetAttributeValue("todoitemflags", value);
				this.OnPropertyChanged("ToDoItemFlags");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("todoordinaldate")]
		public System.Nullable<System.DateTime> ToDoOrdinalDate
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<System.DateTime>>("todoordinaldate");
			}
			set
			{
				this.OnPropertyChanging("ToDoOrdinalDate");
				this.SetAttributeValue("todoordinaldate", value);
				this.OnPropertyChanged("ToDoOrdinalDate");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("todosubordinal")]
		public string ToDoSubOrdinal
		{
			get
			{
				return this.GetAttributeValue<string>("todosubordinal");
			}
			set
			{
				this.OnPropertyChanging("ToDoSubOrdinal");
				this.SetAttributeValue("todosubordinal", value);
				this.OnPropertyChanged("ToDoSubOrdinal");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("todotitle")]
		public string ToDoTitle
		{
			get
			{
				return this.GetAttributeValue<string>("todotitle");
			}
			set
			{
				this.OnPropertyChanging("ToDoTitle");
				this.SetAttributeValue("todotitle", value);
				this.OnPropertyChanged("ToDoTitle");
			}
		}
		
		/// <summary>
		/// Unique identifier for entity instances
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("userentityinstancedataid")]
		public System.Nullable<System.Guid> UserEntityInstanceDataId
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<System.Guid>>("userentityinstancedataid");
			}
			set
			{
				this.OnPropertyChanging("UserEntityInstanceDataId");
				this.SetAttributeValue("userentityinstancedataid", value);
				if (value.HasValue)
				{
					base.Id = value.Value;
				}
				else
				{
					base.Id = System.Guid.Empty;
				}
				this.OnPropertyChanged("UserEntityInstanceDataId");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("userentityinstancedataid")]
		public override System.Guid Id
		{
			get
			{
				return base.Id;
			}
			set
			{
				this.UserEntityInstanceDataId = value;
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("versionnumber")]
		public System.Nullable<long> VersionNumber
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<long>>("versionnumber");
			}
		}
		
		/// <summary>
		/// N:1, mailbox_userentityinstancedatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("mailbox_userentityinstancedatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Mailbox mailbox_userentityinstancedatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Mailbox>("mailbox_userentityinstancedatas", null);
			}
			set
			{
				this.OnPropertyChanging("mailbox_userentityinstancedatas");
				this.SetRelatedEntity<Xrm.Mailbox>("mailbox_userentityinstancedatas", null, value);
				this.OnPropertyChanged("mailbox_userentityinstancedatas");
			}
		}
		
		/// <summary>
		/// N:1, msdyn_postalbum_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("msdyn_postalbum_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.msdyn_PostAlbum msdyn_postalbum_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.msdyn_PostAlbum>("msdyn_postalbum_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("msdyn_postalbum_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.msdyn_PostAlbum>("msdyn_postalbum_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("msdyn_postalbum_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, msdyn_postconfig_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("msdyn_postconfig_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.msdyn_PostConfig msdyn_postconfig_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.msdyn_PostConfig>("msdyn_postconfig_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("msdyn_postconfig_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.msdyn_PostConfig>("msdyn_postconfig_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("msdyn_postconfig_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, msdyn_postruleconfig_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("msdyn_postruleconfig_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.msdyn_PostRuleConfig msdyn_postruleconfig_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.msdyn_PostRuleConfig>("msdyn_postruleconfig_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("msdyn_postruleconfig_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.msdyn_PostRuleConfig>("msdyn_postruleconfig_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("msdyn_postruleconfig_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, msdyn_wallsavedquery_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("msdyn_wallsavedquery_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.msdyn_wallsavedquery msdyn_wallsavedquery_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.msdyn_wallsavedquery>("msdyn_wallsavedquery_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("msdyn_wallsavedquery_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.msdyn_wallsavedquery>("msdyn_wallsavedquery_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("msdyn_wallsavedquery_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, msdyn_wallsavedqueryusersettings_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("msdyn_wallsavedqueryusersettings_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.msdyn_wallsavedqueryusersettings msdyn_wallsavedqueryusersettings_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.msdyn_wallsavedqueryusersettings>("msdyn_wallsavedqueryusersettings_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("msdyn_wallsavedqueryusersettings_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.msdyn_wallsavedqueryusersettings>("msdyn_wallsavedqueryusersettings_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("msdyn_wallsavedqueryusersettings_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, lantebex_licensing_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lantebex_licensing_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.lantebex_licensing lantebex_licensing_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.lantebex_licensing>("lantebex_licensing_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("lantebex_licensing_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.lantebex_licensing>("lantebex_licensing_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("lantebex_licensing_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_account_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_account_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_account privavia_account_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_account>("privavia_account_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_account_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_account>("privavia_account_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_account_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_billinginformation_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_billinginformation_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_billinginformation privavia_billinginformation_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_billinginformation>("privavia_billinginformation_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_billinginformation_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_billinginformation>("privavia_billinginformation_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_billinginformation_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_billinglineitems_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_billinglineitems_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_billinglineitems privavia_billinglineitems_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_billinglineitems>("privavia_billinglineitems_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_billinglineitems_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_billinglineitems>("privavia_billinglineitems_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_billinglineitems_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_contact_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_contact_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_contact privavia_contact_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_contact>("privavia_contact_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_contact_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_contact>("privavia_contact_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_contact_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_customeraddress_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_customeraddress_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_customeraddress privavia_customeraddress_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_customeraddress>("privavia_customeraddress_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_customeraddress_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_customeraddress>("privavia_customeraddress_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_customeraddress_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_designation_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_designation_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_designation privavia_designation_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_designation>("privavia_designation_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_designation_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_designation>("privavia_designation_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_designation_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_estimate_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_estimate_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_estimate privavia_estimate_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_estimate>("privavia_estimate_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_estimate_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_estimate>("privavia_estimate_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_estimate_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_estimatelineitems_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_estimatelineitems_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_estimatelineitems privavia_estimatelineitems_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_estimatelineitems>("privavia_estimatelineitems_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_estimatelineitems_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_estimatelineitems>("privavia_estimatelineitems_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_estimatelineitems_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_expense_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_expense_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_expense privavia_expense_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_expense>("privavia_expense_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_expense_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_expense>("privavia_expense_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_expense_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_expensetype_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_expensetype_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_expensetype privavia_expensetype_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_expensetype>("privavia_expensetype_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_expensetype_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_expensetype>("privavia_expensetype_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_expensetype_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_invoice_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_invoice_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_invoice privavia_invoice_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_invoice>("privavia_invoice_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_invoice_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_invoice>("privavia_invoice_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_invoice_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_invoicedetail_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_invoicedetail_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_invoicedetail privavia_invoicedetail_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_invoicedetail>("privavia_invoicedetail_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_invoicedetail_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_invoicedetail>("privavia_invoicedetail_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_invoicedetail_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_invoiceprinter_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_invoiceprinter_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_invoiceprinter privavia_invoiceprinter_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_invoiceprinter>("privavia_invoiceprinter_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_invoiceprinter_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_invoiceprinter>("privavia_invoiceprinter_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_invoiceprinter_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_issue_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_issue_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_issue privavia_issue_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_issue>("privavia_issue_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_issue_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_issue>("privavia_issue_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_issue_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_jobtaskdependencie_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_jobtaskdependencie_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_jobtaskdependencie privavia_jobtaskdependencie_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_jobtaskdependencie>("privavia_jobtaskdependencie_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_jobtaskdependencie_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_jobtaskdependencie>("privavia_jobtaskdependencie_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_jobtaskdependencie_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_jobtaskresource_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_jobtaskresource_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_jobtaskresource privavia_jobtaskresource_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_jobtaskresource>("privavia_jobtaskresource_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_jobtaskresource_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_jobtaskresource>("privavia_jobtaskresource_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_jobtaskresource_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_jobtasksegment_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_jobtasksegment_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_jobtasksegment privavia_jobtasksegment_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_jobtasksegment>("privavia_jobtasksegment_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_jobtasksegment_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_jobtasksegment>("privavia_jobtasksegment_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_jobtasksegment_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_jobtasktemplate_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_jobtasktemplate_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_jobtasktemplate privavia_jobtasktemplate_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_jobtasktemplate>("privavia_jobtasktemplate_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_jobtasktemplate_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_jobtasktemplate>("privavia_jobtasktemplate_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_jobtasktemplate_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_jobtasktemplatedependency_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_jobtasktemplatedependency_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_jobtasktemplatedependency privavia_jobtasktemplatedependency_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_jobtasktemplatedependency>("privavia_jobtasktemplatedependency_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_jobtasktemplatedependency_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_jobtasktemplatedependency>("privavia_jobtasktemplatedependency_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_jobtasktemplatedependency_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_milestone_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_milestone_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_milestone privavia_milestone_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_milestone>("privavia_milestone_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_milestone_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_milestone>("privavia_milestone_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_milestone_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_phase_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_phase_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_phase privavia_phase_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_phase>("privavia_phase_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_phase_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_phase>("privavia_phase_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_phase_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_project_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_project_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_project privavia_project_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_project>("privavia_project_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_project_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_project>("privavia_project_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_project_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_projectresource_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_projectresource_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_projectresource privavia_projectresource_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_projectresource>("privavia_projectresource_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_projectresource_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_projectresource>("privavia_projectresource_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_projectresource_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_projecttask_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_projecttask_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_projecttask privavia_projecttask_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_projecttask>("privavia_projecttask_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_projecttask_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_projecttask>("privavia_projecttask_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_projecttask_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_projecttemplate_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_projecttemplate_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_projecttemplate privavia_projecttemplate_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_projecttemplate>("privavia_projecttemplate_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_projecttemplate_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_projecttemplate>("privavia_projecttemplate_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_projecttemplate_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_resource_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_resource_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_resource privavia_resource_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_resource>("privavia_resource_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_resource_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_resource>("privavia_resource_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_resource_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_resourcegroup_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_resourcegroup_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_resourcegroup privavia_resourcegroup_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_resourcegroup>("privavia_resourcegroup_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_resourcegroup_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_resourcegroup>("privavia_resourcegroup_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_resourcegroup_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_resourceutil_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_resourceutil_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_resourceutil privavia_resourceutil_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_resourceutil>("privavia_resourceutil_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_resourceutil_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_resourceutil>("privavia_resourceutil_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_resourceutil_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_resourceworktypecost_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_resourceworktypecost_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_resourceworktypecost privavia_resourceworktypecost_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_resourceworktypecost>("privavia_resourceworktypecost_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_resourceworktypecost_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_resourceworktypecost>("privavia_resourceworktypecost_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_resourceworktypecost_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_timeandbillingsettings_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_timeandbillingsettings_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_timeandbillingsettings privavia_timeandbillingsettings_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_timeandbillingsettings>("privavia_timeandbillingsettings_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_timeandbillingsettings_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_timeandbillingsettings>("privavia_timeandbillingsettings_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_timeandbillingsettings_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_timeposting_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_timeposting_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_timeposting privavia_timeposting_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_timeposting>("privavia_timeposting_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_timeposting_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_timeposting>("privavia_timeposting_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_timeposting_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_timesheet_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_timesheet_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_timesheet privavia_timesheet_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_timesheet>("privavia_timesheet_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_timesheet_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_timesheet>("privavia_timesheet_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_timesheet_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_timesheettemplate_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_timesheettemplate_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_timesheettemplate privavia_timesheettemplate_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_timesheettemplate>("privavia_timesheettemplate_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_timesheettemplate_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_timesheettemplate>("privavia_timesheettemplate_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_timesheettemplate_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_timesheettemplatelineitems_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_timesheettemplatelineitems_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_timesheettemplatelineitems privavia_timesheettemplatelineitems_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_timesheettemplatelineitems>("privavia_timesheettemplatelineitems_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_timesheettemplatelineitems_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_timesheettemplatelineitems>("privavia_timesheettemplatelineitems_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_timesheettemplatelineitems_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_worktype_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_worktype_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_worktype privavia_worktype_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_worktype>("privavia_worktype_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_worktype_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_worktype>("privavia_worktype_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_worktype_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, privavia_worktypecost_UserEntityInstanceDatas
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("privavia_worktypecost_UserEntityInstanceDatas"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.privavia_worktypecost privavia_worktypecost_UserEntityInstanceDatas
		{
			get
			{
				return this.GetRelatedEntity<Xrm.privavia_worktypecost>("privavia_worktypecost_UserEntityInstanceDatas", null);
			}
			set
			{
				this.OnPropertyChanging("privavia_worktypecost_UserEntityInstanceDatas");
				this.SetRelatedEntity<Xrm.privavia_worktypecost>("privavia_worktypecost_UserEntityInstanceDatas", null, value);
				this.OnPropertyChanged("privavia_worktypecost_UserEntityInstanceDatas");
			}
		}
		
		/// <summary>
		/// N:1, team_userentityinstancedata
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("team_userentityinstancedata"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("owningteam")]
		public Xrm.Team team_userentityinstancedata
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Team>("team_userentityinstancedata", null);
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_account
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_account"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Account userentityinstancedata_account
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Account>("userentityinstancedata_account", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_account");
				this.SetRelatedEntity<Xrm.Account>("userentityinstancedata_account", null, value);
				this.OnPropertyChanged("userentityinstancedata_account");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_activitymimeattachment
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_activitymimeattachment"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ActivityMimeAttachment userentityinstancedata_activitymimeattachment
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ActivityMimeAttachment>("userentityinstancedata_activitymimeattachment", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_activitymimeattachment");
				this.SetRelatedEntity<Xrm.ActivityMimeAttachment>("userentityinstancedata_activitymimeattachment", null, value);
				this.OnPropertyChanged("userentityinstancedata_activitymimeattachment");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_activityparty
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_activityparty"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ActivityParty userentityinstancedata_activityparty
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ActivityParty>("userentityinstancedata_activityparty", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_activityparty");
				this.SetRelatedEntity<Xrm.ActivityParty>("userentityinstancedata_activityparty", null, value);
				this.OnPropertyChanged("userentityinstancedata_activityparty");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_annotation
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_annotation"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Annotation userentityinstancedata_annotation
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Annotation>("userentityinstancedata_annotation", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_annotation");
				this.SetRelatedEntity<Xrm.Annotation>("userentityinstancedata_annotation", null, value);
				this.OnPropertyChanged("userentityinstancedata_annotation");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_appointment
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_appointment"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Appointment userentityinstancedata_appointment
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Appointment>("userentityinstancedata_appointment", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_appointment");
				this.SetRelatedEntity<Xrm.Appointment>("userentityinstancedata_appointment", null, value);
				this.OnPropertyChanged("userentityinstancedata_appointment");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_asyncoperation
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_asyncoperation"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.AsyncOperation userentityinstancedata_asyncoperation
		{
			get
			{
				return this.GetRelatedEntity<Xrm.AsyncOperation>("userentityinstancedata_asyncoperation", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_asyncoperation");
				this.SetRelatedEntity<Xrm.AsyncOperation>("userentityinstancedata_asyncoperation", null, value);
				this.OnPropertyChanged("userentityinstancedata_asyncoperation");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_attributemap
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_attributemap"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.AttributeMap userentityinstancedata_attributemap
		{
			get
			{
				return this.GetRelatedEntity<Xrm.AttributeMap>("userentityinstancedata_attributemap", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_attributemap");
				this.SetRelatedEntity<Xrm.AttributeMap>("userentityinstancedata_attributemap", null, value);
				this.OnPropertyChanged("userentityinstancedata_attributemap");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_audit
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_audit"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Audit userentityinstancedata_audit
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Audit>("userentityinstancedata_audit", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_audit");
				this.SetRelatedEntity<Xrm.Audit>("userentityinstancedata_audit", null, value);
				this.OnPropertyChanged("userentityinstancedata_audit");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_bulkdeletefailure
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_bulkdeletefailure"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.BulkDeleteFailure userentityinstancedata_bulkdeletefailure
		{
			get
			{
				return this.GetRelatedEntity<Xrm.BulkDeleteFailure>("userentityinstancedata_bulkdeletefailure", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_bulkdeletefailure");
				this.SetRelatedEntity<Xrm.BulkDeleteFailure>("userentityinstancedata_bulkdeletefailure", null, value);
				this.OnPropertyChanged("userentityinstancedata_bulkdeletefailure");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_bulkdeleteoperation
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_bulkdeleteoperation"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.BulkDeleteOperation userentityinstancedata_bulkdeleteoperation
		{
			get
			{
				return this.GetRelatedEntity<Xrm.BulkDeleteOperation>("userentityinstancedata_bulkdeleteoperation", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_bulkdeleteoperation");
				this.SetRelatedEntity<Xrm.BulkDeleteOperation>("userentityinstancedata_bulkdeleteoperation", null, value);
				this.OnPropertyChanged("userentityinstancedata_bulkdeleteoperation");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_bulkoperation
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_bulkoperation"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.BulkOperation userentityinstancedata_bulkoperation
		{
			get
			{
				return this.GetRelatedEntity<Xrm.BulkOperation>("userentityinstancedata_bulkoperation", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_bulkoperation");
				this.SetRelatedEntity<Xrm.BulkOperation>("userentityinstancedata_bulkoperation", null, value);
				this.OnPropertyChanged("userentityinstancedata_bulkoperation");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_bulkoperationlog
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_bulkoperationlog"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.BulkOperationLog userentityinstancedata_bulkoperationlog
		{
			get
			{
				return this.GetRelatedEntity<Xrm.BulkOperationLog>("userentityinstancedata_bulkoperationlog", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_bulkoperationlog");
				this.SetRelatedEntity<Xrm.BulkOperationLog>("userentityinstancedata_bulkoperationlog", null, value);
				this.OnPropertyChanged("userentityinstancedata_bulkoperationlog");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_businessunit
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_businessunit"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("owningbusinessunit")]
		public Xrm.BusinessUnit userentityinstancedata_businessunit
		{
			get
			{
				return this.GetRelatedEntity<Xrm.BusinessUnit>("userentityinstancedata_businessunit", null);
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_businessunitnewsarticle
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_businessunitnewsarticle"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.BusinessUnitNewsArticle userentityinstancedata_businessunitnewsarticle
		{
			get
			{
				return this.GetRelatedEntity<Xrm.BusinessUnitNewsArticle>("userentityinstancedata_businessunitnewsarticle", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_businessunitnewsarticle");
				this.SetRelatedEntity<Xrm.BusinessUnitNewsArticle>("userentityinstancedata_businessunitnewsarticle", null, value);
				this.OnPropertyChanged("userentityinstancedata_businessunitnewsarticle");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_calendar
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_calendar"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Calendar userentityinstancedata_calendar
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Calendar>("userentityinstancedata_calendar", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_calendar");
				this.SetRelatedEntity<Xrm.Calendar>("userentityinstancedata_calendar", null, value);
				this.OnPropertyChanged("userentityinstancedata_calendar");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_campaign
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_campaign"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Campaign userentityinstancedata_campaign
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Campaign>("userentityinstancedata_campaign", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_campaign");
				this.SetRelatedEntity<Xrm.Campaign>("userentityinstancedata_campaign", null, value);
				this.OnPropertyChanged("userentityinstancedata_campaign");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_campaignactivity
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_campaignactivity"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.CampaignActivity userentityinstancedata_campaignactivity
		{
			get
			{
				return this.GetRelatedEntity<Xrm.CampaignActivity>("userentityinstancedata_campaignactivity", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_campaignactivity");
				this.SetRelatedEntity<Xrm.CampaignActivity>("userentityinstancedata_campaignactivity", null, value);
				this.OnPropertyChanged("userentityinstancedata_campaignactivity");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_campaignactivityitem
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_campaignactivityitem"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.CampaignActivityItem userentityinstancedata_campaignactivityitem
		{
			get
			{
				return this.GetRelatedEntity<Xrm.CampaignActivityItem>("userentityinstancedata_campaignactivityitem", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_campaignactivityitem");
				this.SetRelatedEntity<Xrm.CampaignActivityItem>("userentityinstancedata_campaignactivityitem", null, value);
				this.OnPropertyChanged("userentityinstancedata_campaignactivityitem");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_campaignitem
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_campaignitem"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.CampaignItem userentityinstancedata_campaignitem
		{
			get
			{
				return this.GetRelatedEntity<Xrm.CampaignItem>("userentityinstancedata_campaignitem", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_campaignitem");
				this.SetRelatedEntity<Xrm.CampaignItem>("userentityinstancedata_campaignitem", null, value);
				this.OnPropertyChanged("userentityinstancedata_campaignitem");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_campaignresponse
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_campaignresponse"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.CampaignResponse userentityinstancedata_campaignresponse
		{
			get
			{
				return this.GetRelatedEntity<Xrm.CampaignResponse>("userentityinstancedata_campaignresponse", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_campaignresponse");
				this.SetRelatedEntity<Xrm.CampaignResponse>("userentityinstancedata_campaignresponse", null, value);
				this.OnPropertyChanged("userentityinstancedata_campaignresponse");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_columnmapping
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_columnmapping"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ColumnMapping userentityinstancedata_columnmapping
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ColumnMapping>("userentityinstancedata_columnmapping", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_columnmapping");
				this.SetRelatedEntity<Xrm.ColumnMapping>("userentityinstancedata_columnmapping", null, value);
				this.OnPropertyChanged("userentityinstancedata_columnmapping");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_competitor
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_competitor"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Competitor userentityinstancedata_competitor
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Competitor>("userentityinstancedata_competitor", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_competitor");
				this.SetRelatedEntity<Xrm.Competitor>("userentityinstancedata_competitor", null, value);
				this.OnPropertyChanged("userentityinstancedata_competitor");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_competitorproduct
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_competitorproduct"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.CompetitorProduct userentityinstancedata_competitorproduct
		{
			get
			{
				return this.GetRelatedEntity<Xrm.CompetitorProduct>("userentityinstancedata_competitorproduct", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_competitorproduct");
				this.SetRelatedEntity<Xrm.CompetitorProduct>("userentityinstancedata_competitorproduct", null, value);
				this.OnPropertyChanged("userentityinstancedata_competitorproduct");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_competitorsalesliterature
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_competitorsalesliterature"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.CompetitorSalesLiterature userentityinstancedata_competitorsalesliterature
		{
			get
			{
				return this.GetRelatedEntity<Xrm.CompetitorSalesLiterature>("userentityinstancedata_competitorsalesliterature", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_competitorsalesliterature");
				this.SetRelatedEntity<Xrm.CompetitorSalesLiterature>("userentityinstancedata_competitorsalesliterature", null, value);
				this.OnPropertyChanged("userentityinstancedata_competitorsalesliterature");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_connection
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_connection"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Connection userentityinstancedata_connection
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Connection>("userentityinstancedata_connection", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_connection");
				this.SetRelatedEntity<Xrm.Connection>("userentityinstancedata_connection", null, value);
				this.OnPropertyChanged("userentityinstancedata_connection");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_connectionrole
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_connectionrole"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ConnectionRole userentityinstancedata_connectionrole
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ConnectionRole>("userentityinstancedata_connectionrole", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_connectionrole");
				this.SetRelatedEntity<Xrm.ConnectionRole>("userentityinstancedata_connectionrole", null, value);
				this.OnPropertyChanged("userentityinstancedata_connectionrole");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_connectionroleassociation
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_connectionroleassociation"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ConnectionRoleAssociation userentityinstancedata_connectionroleassociation
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ConnectionRoleAssociation>("userentityinstancedata_connectionroleassociation", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_connectionroleassociation");
				this.SetRelatedEntity<Xrm.ConnectionRoleAssociation>("userentityinstancedata_connectionroleassociation", null, value);
				this.OnPropertyChanged("userentityinstancedata_connectionroleassociation");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_connectionroleobjecttypecode
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_connectionroleobjecttypecode"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ConnectionRoleObjectTypeCode userentityinstancedata_connectionroleobjecttypecode
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ConnectionRoleObjectTypeCode>("userentityinstancedata_connectionroleobjecttypecode", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_connectionroleobjecttypecode");
				this.SetRelatedEntity<Xrm.ConnectionRoleObjectTypeCode>("userentityinstancedata_connectionroleobjecttypecode", null, value);
				this.OnPropertyChanged("userentityinstancedata_connectionroleobjecttypecode");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_constraintbasedgroup
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_constraintbasedgroup"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ConstraintBasedGroup userentityinstancedata_constraintbasedgroup
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ConstraintBasedGroup>("userentityinstancedata_constraintbasedgroup", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_constraintbasedgroup");
				this.SetRelatedEntity<Xrm.ConstraintBasedGroup>("userentityinstancedata_constraintbasedgroup", null, value);
				this.OnPropertyChanged("userentityinstancedata_constraintbasedgroup");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_contact
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_contact"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Contact userentityinstancedata_contact
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Contact>("userentityinstancedata_contact", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_contact");
				this.SetRelatedEntity<Xrm.Contact>("userentityinstancedata_contact", null, value);
				this.OnPropertyChanged("userentityinstancedata_contact");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_contract
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_contract"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Contract userentityinstancedata_contract
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Contract>("userentityinstancedata_contract", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_contract");
				this.SetRelatedEntity<Xrm.Contract>("userentityinstancedata_contract", null, value);
				this.OnPropertyChanged("userentityinstancedata_contract");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_contractdetail
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_contractdetail"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ContractDetail userentityinstancedata_contractdetail
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ContractDetail>("userentityinstancedata_contractdetail", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_contractdetail");
				this.SetRelatedEntity<Xrm.ContractDetail>("userentityinstancedata_contractdetail", null, value);
				this.OnPropertyChanged("userentityinstancedata_contractdetail");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_contracttemplate
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_contracttemplate"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ContractTemplate userentityinstancedata_contracttemplate
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ContractTemplate>("userentityinstancedata_contracttemplate", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_contracttemplate");
				this.SetRelatedEntity<Xrm.ContractTemplate>("userentityinstancedata_contracttemplate", null, value);
				this.OnPropertyChanged("userentityinstancedata_contracttemplate");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_customeraddress
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_customeraddress"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.CustomerAddress userentityinstancedata_customeraddress
		{
			get
			{
				return this.GetRelatedEntity<Xrm.CustomerAddress>("userentityinstancedata_customeraddress", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_customeraddress");
				this.SetRelatedEntity<Xrm.CustomerAddress>("userentityinstancedata_customeraddress", null, value);
				this.OnPropertyChanged("userentityinstancedata_customeraddress");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_customeropportunityrole
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_customeropportunityrole"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.CustomerOpportunityRole userentityinstancedata_customeropportunityrole
		{
			get
			{
				return this.GetRelatedEntity<Xrm.CustomerOpportunityRole>("userentityinstancedata_customeropportunityrole", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_customeropportunityrole");
				this.SetRelatedEntity<Xrm.CustomerOpportunityRole>("userentityinstancedata_customeropportunityrole", null, value);
				this.OnPropertyChanged("userentityinstancedata_customeropportunityrole");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_customerrelationship
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_customerrelationship"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.CustomerRelationship userentityinstancedata_customerrelationship
		{
			get
			{
				return this.GetRelatedEntity<Xrm.CustomerRelationship>("userentityinstancedata_customerrelationship", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_customerrelationship");
				this.SetRelatedEntity<Xrm.CustomerRelationship>("userentityinstancedata_customerrelationship", null, value);
				this.OnPropertyChanged("userentityinstancedata_customerrelationship");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_dependency
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_dependency"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Dependency userentityinstancedata_dependency
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Dependency>("userentityinstancedata_dependency", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_dependency");
				this.SetRelatedEntity<Xrm.Dependency>("userentityinstancedata_dependency", null, value);
				this.OnPropertyChanged("userentityinstancedata_dependency");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_discount
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_discount"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Discount userentityinstancedata_discount
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Discount>("userentityinstancedata_discount", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_discount");
				this.SetRelatedEntity<Xrm.Discount>("userentityinstancedata_discount", null, value);
				this.OnPropertyChanged("userentityinstancedata_discount");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_discounttype
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_discounttype"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.DiscountType userentityinstancedata_discounttype
		{
			get
			{
				return this.GetRelatedEntity<Xrm.DiscountType>("userentityinstancedata_discounttype", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_discounttype");
				this.SetRelatedEntity<Xrm.DiscountType>("userentityinstancedata_discounttype", null, value);
				this.OnPropertyChanged("userentityinstancedata_discounttype");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_displaystring
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_displaystring"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.DisplayString userentityinstancedata_displaystring
		{
			get
			{
				return this.GetRelatedEntity<Xrm.DisplayString>("userentityinstancedata_displaystring", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_displaystring");
				this.SetRelatedEntity<Xrm.DisplayString>("userentityinstancedata_displaystring", null, value);
				this.OnPropertyChanged("userentityinstancedata_displaystring");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_duplicaterecord
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_duplicaterecord"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.DuplicateRecord userentityinstancedata_duplicaterecord
		{
			get
			{
				return this.GetRelatedEntity<Xrm.DuplicateRecord>("userentityinstancedata_duplicaterecord", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_duplicaterecord");
				this.SetRelatedEntity<Xrm.DuplicateRecord>("userentityinstancedata_duplicaterecord", null, value);
				this.OnPropertyChanged("userentityinstancedata_duplicaterecord");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_duplicaterule
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_duplicaterule"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.DuplicateRule userentityinstancedata_duplicaterule
		{
			get
			{
				return this.GetRelatedEntity<Xrm.DuplicateRule>("userentityinstancedata_duplicaterule", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_duplicaterule");
				this.SetRelatedEntity<Xrm.DuplicateRule>("userentityinstancedata_duplicaterule", null, value);
				this.OnPropertyChanged("userentityinstancedata_duplicaterule");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_duplicaterulecondition
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_duplicaterulecondition"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.DuplicateRuleCondition userentityinstancedata_duplicaterulecondition
		{
			get
			{
				return this.GetRelatedEntity<Xrm.DuplicateRuleCondition>("userentityinstancedata_duplicaterulecondition", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_duplicaterulecondition");
				this.SetRelatedEntity<Xrm.DuplicateRuleCondition>("userentityinstancedata_duplicaterulecondition", null, value);
				this.OnPropertyChanged("userentityinstancedata_duplicaterulecondition");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_email
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_email"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Email userentityinstancedata_email
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Email>("userentityinstancedata_email", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_email");
				this.SetRelatedEntity<Xrm.Email>("userentityinstancedata_email", null, value);
				this.OnPropertyChanged("userentityinstancedata_email");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_entitymap
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_entitymap"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.EntityMap userentityinstancedata_entitymap
		{
			get
			{
				return this.GetRelatedEntity<Xrm.EntityMap>("userentityinstancedata_entitymap", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_entitymap");
				this.SetRelatedEntity<Xrm.EntityMap>("userentityinstancedata_entitymap", null, value);
				this.OnPropertyChanged("userentityinstancedata_entitymap");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_equipment
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_equipment"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Equipment userentityinstancedata_equipment
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Equipment>("userentityinstancedata_equipment", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_equipment");
				this.SetRelatedEntity<Xrm.Equipment>("userentityinstancedata_equipment", null, value);
				this.OnPropertyChanged("userentityinstancedata_equipment");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_fax
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_fax"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Fax userentityinstancedata_fax
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Fax>("userentityinstancedata_fax", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_fax");
				this.SetRelatedEntity<Xrm.Fax>("userentityinstancedata_fax", null, value);
				this.OnPropertyChanged("userentityinstancedata_fax");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_fieldpermission
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_fieldpermission"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.FieldPermission userentityinstancedata_fieldpermission
		{
			get
			{
				return this.GetRelatedEntity<Xrm.FieldPermission>("userentityinstancedata_fieldpermission", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_fieldpermission");
				this.SetRelatedEntity<Xrm.FieldPermission>("userentityinstancedata_fieldpermission", null, value);
				this.OnPropertyChanged("userentityinstancedata_fieldpermission");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_fieldsecurityprofile
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_fieldsecurityprofile"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.FieldSecurityProfile userentityinstancedata_fieldsecurityprofile
		{
			get
			{
				return this.GetRelatedEntity<Xrm.FieldSecurityProfile>("userentityinstancedata_fieldsecurityprofile", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_fieldsecurityprofile");
				this.SetRelatedEntity<Xrm.FieldSecurityProfile>("userentityinstancedata_fieldsecurityprofile", null, value);
				this.OnPropertyChanged("userentityinstancedata_fieldsecurityprofile");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_goal
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_goal"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Goal userentityinstancedata_goal
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Goal>("userentityinstancedata_goal", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_goal");
				this.SetRelatedEntity<Xrm.Goal>("userentityinstancedata_goal", null, value);
				this.OnPropertyChanged("userentityinstancedata_goal");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_goalrollupquery
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_goalrollupquery"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.GoalRollupQuery userentityinstancedata_goalrollupquery
		{
			get
			{
				return this.GetRelatedEntity<Xrm.GoalRollupQuery>("userentityinstancedata_goalrollupquery", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_goalrollupquery");
				this.SetRelatedEntity<Xrm.GoalRollupQuery>("userentityinstancedata_goalrollupquery", null, value);
				this.OnPropertyChanged("userentityinstancedata_goalrollupquery");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_import
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_import"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Import userentityinstancedata_import
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Import>("userentityinstancedata_import", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_import");
				this.SetRelatedEntity<Xrm.Import>("userentityinstancedata_import", null, value);
				this.OnPropertyChanged("userentityinstancedata_import");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_importentitymapping
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_importentitymapping"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ImportEntityMapping userentityinstancedata_importentitymapping
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ImportEntityMapping>("userentityinstancedata_importentitymapping", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_importentitymapping");
				this.SetRelatedEntity<Xrm.ImportEntityMapping>("userentityinstancedata_importentitymapping", null, value);
				this.OnPropertyChanged("userentityinstancedata_importentitymapping");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_importfile
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_importfile"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ImportFile userentityinstancedata_importfile
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ImportFile>("userentityinstancedata_importfile", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_importfile");
				this.SetRelatedEntity<Xrm.ImportFile>("userentityinstancedata_importfile", null, value);
				this.OnPropertyChanged("userentityinstancedata_importfile");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_importjob
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_importjob"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ImportJob userentityinstancedata_importjob
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ImportJob>("userentityinstancedata_importjob", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_importjob");
				this.SetRelatedEntity<Xrm.ImportJob>("userentityinstancedata_importjob", null, value);
				this.OnPropertyChanged("userentityinstancedata_importjob");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_importlog
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_importlog"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ImportLog userentityinstancedata_importlog
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ImportLog>("userentityinstancedata_importlog", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_importlog");
				this.SetRelatedEntity<Xrm.ImportLog>("userentityinstancedata_importlog", null, value);
				this.OnPropertyChanged("userentityinstancedata_importlog");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_importmap
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_importmap"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ImportMap userentityinstancedata_importmap
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ImportMap>("userentityinstancedata_importmap", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_importmap");
				this.SetRelatedEntity<Xrm.ImportMap>("userentityinstancedata_importmap", null, value);
				this.OnPropertyChanged("userentityinstancedata_importmap");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_incident
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_incident"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Incident userentityinstancedata_incident
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Incident>("userentityinstancedata_incident", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_incident");
				this.SetRelatedEntity<Xrm.Incident>("userentityinstancedata_incident", null, value);
				this.OnPropertyChanged("userentityinstancedata_incident");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_incidentresolution
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_incidentresolution"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.IncidentResolution userentityinstancedata_incidentresolution
		{
			get
			{
				return this.GetRelatedEntity<Xrm.IncidentResolution>("userentityinstancedata_incidentresolution", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_incidentresolution");
				this.SetRelatedEntity<Xrm.IncidentResolution>("userentityinstancedata_incidentresolution", null, value);
				this.OnPropertyChanged("userentityinstancedata_incidentresolution");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_invaliddependency
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_invaliddependency"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.InvalidDependency userentityinstancedata_invaliddependency
		{
			get
			{
				return this.GetRelatedEntity<Xrm.InvalidDependency>("userentityinstancedata_invaliddependency", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_invaliddependency");
				this.SetRelatedEntity<Xrm.InvalidDependency>("userentityinstancedata_invaliddependency", null, value);
				this.OnPropertyChanged("userentityinstancedata_invaliddependency");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_invoice
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_invoice"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Invoice userentityinstancedata_invoice
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Invoice>("userentityinstancedata_invoice", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_invoice");
				this.SetRelatedEntity<Xrm.Invoice>("userentityinstancedata_invoice", null, value);
				this.OnPropertyChanged("userentityinstancedata_invoice");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_invoicedetail
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_invoicedetail"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.InvoiceDetail userentityinstancedata_invoicedetail
		{
			get
			{
				return this.GetRelatedEntity<Xrm.InvoiceDetail>("userentityinstancedata_invoicedetail", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_invoicedetail");
				this.SetRelatedEntity<Xrm.InvoiceDetail>("userentityinstancedata_invoicedetail", null, value);
				this.OnPropertyChanged("userentityinstancedata_invoicedetail");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_isvconfig
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_isvconfig"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.IsvConfig userentityinstancedata_isvconfig
		{
			get
			{
				return this.GetRelatedEntity<Xrm.IsvConfig>("userentityinstancedata_isvconfig", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_isvconfig");
				this.SetRelatedEntity<Xrm.IsvConfig>("userentityinstancedata_isvconfig", null, value);
				this.OnPropertyChanged("userentityinstancedata_isvconfig");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_kbarticle
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_kbarticle"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.KbArticle userentityinstancedata_kbarticle
		{
			get
			{
				return this.GetRelatedEntity<Xrm.KbArticle>("userentityinstancedata_kbarticle", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_kbarticle");
				this.SetRelatedEntity<Xrm.KbArticle>("userentityinstancedata_kbarticle", null, value);
				this.OnPropertyChanged("userentityinstancedata_kbarticle");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_kbarticlecomment
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_kbarticlecomment"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.KbArticleComment userentityinstancedata_kbarticlecomment
		{
			get
			{
				return this.GetRelatedEntity<Xrm.KbArticleComment>("userentityinstancedata_kbarticlecomment", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_kbarticlecomment");
				this.SetRelatedEntity<Xrm.KbArticleComment>("userentityinstancedata_kbarticlecomment", null, value);
				this.OnPropertyChanged("userentityinstancedata_kbarticlecomment");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_kbarticletemplate
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_kbarticletemplate"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.KbArticleTemplate userentityinstancedata_kbarticletemplate
		{
			get
			{
				return this.GetRelatedEntity<Xrm.KbArticleTemplate>("userentityinstancedata_kbarticletemplate", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_kbarticletemplate");
				this.SetRelatedEntity<Xrm.KbArticleTemplate>("userentityinstancedata_kbarticletemplate", null, value);
				this.OnPropertyChanged("userentityinstancedata_kbarticletemplate");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_lead
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_lead"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Lead userentityinstancedata_lead
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Lead>("userentityinstancedata_lead", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_lead");
				this.SetRelatedEntity<Xrm.Lead>("userentityinstancedata_lead", null, value);
				this.OnPropertyChanged("userentityinstancedata_lead");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_leadaddress
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_leadaddress"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.LeadAddress userentityinstancedata_leadaddress
		{
			get
			{
				return this.GetRelatedEntity<Xrm.LeadAddress>("userentityinstancedata_leadaddress", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_leadaddress");
				this.SetRelatedEntity<Xrm.LeadAddress>("userentityinstancedata_leadaddress", null, value);
				this.OnPropertyChanged("userentityinstancedata_leadaddress");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_leadproduct
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_leadproduct"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.LeadProduct userentityinstancedata_leadproduct
		{
			get
			{
				return this.GetRelatedEntity<Xrm.LeadProduct>("userentityinstancedata_leadproduct", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_leadproduct");
				this.SetRelatedEntity<Xrm.LeadProduct>("userentityinstancedata_leadproduct", null, value);
				this.OnPropertyChanged("userentityinstancedata_leadproduct");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_letter
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_letter"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Letter userentityinstancedata_letter
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Letter>("userentityinstancedata_letter", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_letter");
				this.SetRelatedEntity<Xrm.Letter>("userentityinstancedata_letter", null, value);
				this.OnPropertyChanged("userentityinstancedata_letter");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_license
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_license"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.License userentityinstancedata_license
		{
			get
			{
				return this.GetRelatedEntity<Xrm.License>("userentityinstancedata_license", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_license");
				this.SetRelatedEntity<Xrm.License>("userentityinstancedata_license", null, value);
				this.OnPropertyChanged("userentityinstancedata_license");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_list
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_list"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.List userentityinstancedata_list
		{
			get
			{
				return this.GetRelatedEntity<Xrm.List>("userentityinstancedata_list", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_list");
				this.SetRelatedEntity<Xrm.List>("userentityinstancedata_list", null, value);
				this.OnPropertyChanged("userentityinstancedata_list");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_listmember
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_listmember"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ListMember userentityinstancedata_listmember
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ListMember>("userentityinstancedata_listmember", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_listmember");
				this.SetRelatedEntity<Xrm.ListMember>("userentityinstancedata_listmember", null, value);
				this.OnPropertyChanged("userentityinstancedata_listmember");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_lookupmapping
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_lookupmapping"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.LookUpMapping userentityinstancedata_lookupmapping
		{
			get
			{
				return this.GetRelatedEntity<Xrm.LookUpMapping>("userentityinstancedata_lookupmapping", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_lookupmapping");
				this.SetRelatedEntity<Xrm.LookUpMapping>("userentityinstancedata_lookupmapping", null, value);
				this.OnPropertyChanged("userentityinstancedata_lookupmapping");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_mailmergetemplate
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_mailmergetemplate"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.MailMergeTemplate userentityinstancedata_mailmergetemplate
		{
			get
			{
				return this.GetRelatedEntity<Xrm.MailMergeTemplate>("userentityinstancedata_mailmergetemplate", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_mailmergetemplate");
				this.SetRelatedEntity<Xrm.MailMergeTemplate>("userentityinstancedata_mailmergetemplate", null, value);
				this.OnPropertyChanged("userentityinstancedata_mailmergetemplate");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_metric
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_metric"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Metric userentityinstancedata_metric
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Metric>("userentityinstancedata_metric", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_metric");
				this.SetRelatedEntity<Xrm.Metric>("userentityinstancedata_metric", null, value);
				this.OnPropertyChanged("userentityinstancedata_metric");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_opportunity
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_opportunity"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Opportunity userentityinstancedata_opportunity
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Opportunity>("userentityinstancedata_opportunity", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_opportunity");
				this.SetRelatedEntity<Xrm.Opportunity>("userentityinstancedata_opportunity", null, value);
				this.OnPropertyChanged("userentityinstancedata_opportunity");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_opportunityclose
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_opportunityclose"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.OpportunityClose userentityinstancedata_opportunityclose
		{
			get
			{
				return this.GetRelatedEntity<Xrm.OpportunityClose>("userentityinstancedata_opportunityclose", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_opportunityclose");
				this.SetRelatedEntity<Xrm.OpportunityClose>("userentityinstancedata_opportunityclose", null, value);
				this.OnPropertyChanged("userentityinstancedata_opportunityclose");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_opportunityproduct
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_opportunityproduct"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.OpportunityProduct userentityinstancedata_opportunityproduct
		{
			get
			{
				return this.GetRelatedEntity<Xrm.OpportunityProduct>("userentityinstancedata_opportunityproduct", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_opportunityproduct");
				this.SetRelatedEntity<Xrm.OpportunityProduct>("userentityinstancedata_opportunityproduct", null, value);
				this.OnPropertyChanged("userentityinstancedata_opportunityproduct");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_orderclose
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_orderclose"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.OrderClose userentityinstancedata_orderclose
		{
			get
			{
				return this.GetRelatedEntity<Xrm.OrderClose>("userentityinstancedata_orderclose", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_orderclose");
				this.SetRelatedEntity<Xrm.OrderClose>("userentityinstancedata_orderclose", null, value);
				this.OnPropertyChanged("userentityinstancedata_orderclose");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_organization
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_organization"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Organization userentityinstancedata_organization
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Organization>("userentityinstancedata_organization", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_organization");
				this.SetRelatedEntity<Xrm.Organization>("userentityinstancedata_organization", null, value);
				this.OnPropertyChanged("userentityinstancedata_organization");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_ownermapping
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_ownermapping"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.OwnerMapping userentityinstancedata_ownermapping
		{
			get
			{
				return this.GetRelatedEntity<Xrm.OwnerMapping>("userentityinstancedata_ownermapping", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_ownermapping");
				this.SetRelatedEntity<Xrm.OwnerMapping>("userentityinstancedata_ownermapping", null, value);
				this.OnPropertyChanged("userentityinstancedata_ownermapping");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_owning_user
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_owning_user"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("owninguser")]
		public Xrm.SystemUser userentityinstancedata_owning_user
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SystemUser>("userentityinstancedata_owning_user", null);
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_phonecall
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_phonecall"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.PhoneCall userentityinstancedata_phonecall
		{
			get
			{
				return this.GetRelatedEntity<Xrm.PhoneCall>("userentityinstancedata_phonecall", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_phonecall");
				this.SetRelatedEntity<Xrm.PhoneCall>("userentityinstancedata_phonecall", null, value);
				this.OnPropertyChanged("userentityinstancedata_phonecall");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_picklistmapping
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_picklistmapping"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.PickListMapping userentityinstancedata_picklistmapping
		{
			get
			{
				return this.GetRelatedEntity<Xrm.PickListMapping>("userentityinstancedata_picklistmapping", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_picklistmapping");
				this.SetRelatedEntity<Xrm.PickListMapping>("userentityinstancedata_picklistmapping", null, value);
				this.OnPropertyChanged("userentityinstancedata_picklistmapping");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_pluginassembly
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_pluginassembly"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.PluginAssembly userentityinstancedata_pluginassembly
		{
			get
			{
				return this.GetRelatedEntity<Xrm.PluginAssembly>("userentityinstancedata_pluginassembly", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_pluginassembly");
				this.SetRelatedEntity<Xrm.PluginAssembly>("userentityinstancedata_pluginassembly", null, value);
				this.OnPropertyChanged("userentityinstancedata_pluginassembly");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_plugintype
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_plugintype"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.PluginType userentityinstancedata_plugintype
		{
			get
			{
				return this.GetRelatedEntity<Xrm.PluginType>("userentityinstancedata_plugintype", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_plugintype");
				this.SetRelatedEntity<Xrm.PluginType>("userentityinstancedata_plugintype", null, value);
				this.OnPropertyChanged("userentityinstancedata_plugintype");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_plugintypestatistic
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_plugintypestatistic"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.PluginTypeStatistic userentityinstancedata_plugintypestatistic
		{
			get
			{
				return this.GetRelatedEntity<Xrm.PluginTypeStatistic>("userentityinstancedata_plugintypestatistic", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_plugintypestatistic");
				this.SetRelatedEntity<Xrm.PluginTypeStatistic>("userentityinstancedata_plugintypestatistic", null, value);
				this.OnPropertyChanged("userentityinstancedata_plugintypestatistic");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_pricelevel
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_pricelevel"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.PriceLevel userentityinstancedata_pricelevel
		{
			get
			{
				return this.GetRelatedEntity<Xrm.PriceLevel>("userentityinstancedata_pricelevel", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_pricelevel");
				this.SetRelatedEntity<Xrm.PriceLevel>("userentityinstancedata_pricelevel", null, value);
				this.OnPropertyChanged("userentityinstancedata_pricelevel");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_principalentitymap
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_principalentitymap"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.PrincipalEntityMap userentityinstancedata_principalentitymap
		{
			get
			{
				return this.GetRelatedEntity<Xrm.PrincipalEntityMap>("userentityinstancedata_principalentitymap", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_principalentitymap");
				this.SetRelatedEntity<Xrm.PrincipalEntityMap>("userentityinstancedata_principalentitymap", null, value);
				this.OnPropertyChanged("userentityinstancedata_principalentitymap");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_principalobjectattributeaccess
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_principalobjectattributeaccess"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.PrincipalObjectAttributeAccess userentityinstancedata_principalobjectattributeaccess
		{
			get
			{
				return this.GetRelatedEntity<Xrm.PrincipalObjectAttributeAccess>("userentityinstancedata_principalobjectattributeaccess", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_principalobjectattributeaccess");
				this.SetRelatedEntity<Xrm.PrincipalObjectAttributeAccess>("userentityinstancedata_principalobjectattributeaccess", null, value);
				this.OnPropertyChanged("userentityinstancedata_principalobjectattributeaccess");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_privilege
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_privilege"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Privilege userentityinstancedata_privilege
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Privilege>("userentityinstancedata_privilege", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_privilege");
				this.SetRelatedEntity<Xrm.Privilege>("userentityinstancedata_privilege", null, value);
				this.OnPropertyChanged("userentityinstancedata_privilege");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_processsession
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_processsession"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ProcessSession userentityinstancedata_processsession
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ProcessSession>("userentityinstancedata_processsession", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_processsession");
				this.SetRelatedEntity<Xrm.ProcessSession>("userentityinstancedata_processsession", null, value);
				this.OnPropertyChanged("userentityinstancedata_processsession");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_product
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_product"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Product userentityinstancedata_product
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Product>("userentityinstancedata_product", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_product");
				this.SetRelatedEntity<Xrm.Product>("userentityinstancedata_product", null, value);
				this.OnPropertyChanged("userentityinstancedata_product");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_productassociation
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_productassociation"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ProductAssociation userentityinstancedata_productassociation
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ProductAssociation>("userentityinstancedata_productassociation", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_productassociation");
				this.SetRelatedEntity<Xrm.ProductAssociation>("userentityinstancedata_productassociation", null, value);
				this.OnPropertyChanged("userentityinstancedata_productassociation");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_productpricelevel
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_productpricelevel"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ProductPriceLevel userentityinstancedata_productpricelevel
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ProductPriceLevel>("userentityinstancedata_productpricelevel", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_productpricelevel");
				this.SetRelatedEntity<Xrm.ProductPriceLevel>("userentityinstancedata_productpricelevel", null, value);
				this.OnPropertyChanged("userentityinstancedata_productpricelevel");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_productsalesliterature
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_productsalesliterature"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ProductSalesLiterature userentityinstancedata_productsalesliterature
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ProductSalesLiterature>("userentityinstancedata_productsalesliterature", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_productsalesliterature");
				this.SetRelatedEntity<Xrm.ProductSalesLiterature>("userentityinstancedata_productsalesliterature", null, value);
				this.OnPropertyChanged("userentityinstancedata_productsalesliterature");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_productsubstitute
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_productsubstitute"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ProductSubstitute userentityinstancedata_productsubstitute
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ProductSubstitute>("userentityinstancedata_productsubstitute", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_productsubstitute");
				this.SetRelatedEntity<Xrm.ProductSubstitute>("userentityinstancedata_productsubstitute", null, value);
				this.OnPropertyChanged("userentityinstancedata_productsubstitute");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_publisher
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_publisher"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Publisher userentityinstancedata_publisher
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Publisher>("userentityinstancedata_publisher", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_publisher");
				this.SetRelatedEntity<Xrm.Publisher>("userentityinstancedata_publisher", null, value);
				this.OnPropertyChanged("userentityinstancedata_publisher");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_publisheraddress
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_publisheraddress"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.PublisherAddress userentityinstancedata_publisheraddress
		{
			get
			{
				return this.GetRelatedEntity<Xrm.PublisherAddress>("userentityinstancedata_publisheraddress", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_publisheraddress");
				this.SetRelatedEntity<Xrm.PublisherAddress>("userentityinstancedata_publisheraddress", null, value);
				this.OnPropertyChanged("userentityinstancedata_publisheraddress");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_queue
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_queue"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Queue userentityinstancedata_queue
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Queue>("userentityinstancedata_queue", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_queue");
				this.SetRelatedEntity<Xrm.Queue>("userentityinstancedata_queue", null, value);
				this.OnPropertyChanged("userentityinstancedata_queue");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_queueitem
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_queueitem"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.QueueItem userentityinstancedata_queueitem
		{
			get
			{
				return this.GetRelatedEntity<Xrm.QueueItem>("userentityinstancedata_queueitem", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_queueitem");
				this.SetRelatedEntity<Xrm.QueueItem>("userentityinstancedata_queueitem", null, value);
				this.OnPropertyChanged("userentityinstancedata_queueitem");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_quote
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_quote"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Quote userentityinstancedata_quote
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Quote>("userentityinstancedata_quote", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_quote");
				this.SetRelatedEntity<Xrm.Quote>("userentityinstancedata_quote", null, value);
				this.OnPropertyChanged("userentityinstancedata_quote");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_quoteclose
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_quoteclose"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.QuoteClose userentityinstancedata_quoteclose
		{
			get
			{
				return this.GetRelatedEntity<Xrm.QuoteClose>("userentityinstancedata_quoteclose", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_quoteclose");
				this.SetRelatedEntity<Xrm.QuoteClose>("userentityinstancedata_quoteclose", null, value);
				this.OnPropertyChanged("userentityinstancedata_quoteclose");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_quotedetail
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_quotedetail"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.QuoteDetail userentityinstancedata_quotedetail
		{
			get
			{
				return this.GetRelatedEntity<Xrm.QuoteDetail>("userentityinstancedata_quotedetail", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_quotedetail");
				this.SetRelatedEntity<Xrm.QuoteDetail>("userentityinstancedata_quotedetail", null, value);
				this.OnPropertyChanged("userentityinstancedata_quotedetail");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_recurringappointmentmaster
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_recurringappointmentmaster"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.RecurringAppointmentMaster userentityinstancedata_recurringappointmentmaster
		{
			get
			{
				return this.GetRelatedEntity<Xrm.RecurringAppointmentMaster>("userentityinstancedata_recurringappointmentmaster", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_recurringappointmentmaster");
				this.SetRelatedEntity<Xrm.RecurringAppointmentMaster>("userentityinstancedata_recurringappointmentmaster", null, value);
				this.OnPropertyChanged("userentityinstancedata_recurringappointmentmaster");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_relationshiprole
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_relationshiprole"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.RelationshipRole userentityinstancedata_relationshiprole
		{
			get
			{
				return this.GetRelatedEntity<Xrm.RelationshipRole>("userentityinstancedata_relationshiprole", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_relationshiprole");
				this.SetRelatedEntity<Xrm.RelationshipRole>("userentityinstancedata_relationshiprole", null, value);
				this.OnPropertyChanged("userentityinstancedata_relationshiprole");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_relationshiprolemap
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_relationshiprolemap"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.RelationshipRoleMap userentityinstancedata_relationshiprolemap
		{
			get
			{
				return this.GetRelatedEntity<Xrm.RelationshipRoleMap>("userentityinstancedata_relationshiprolemap", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_relationshiprolemap");
				this.SetRelatedEntity<Xrm.RelationshipRoleMap>("userentityinstancedata_relationshiprolemap", null, value);
				this.OnPropertyChanged("userentityinstancedata_relationshiprolemap");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_report
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_report"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Report userentityinstancedata_report
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Report>("userentityinstancedata_report", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_report");
				this.SetRelatedEntity<Xrm.Report>("userentityinstancedata_report", null, value);
				this.OnPropertyChanged("userentityinstancedata_report");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_reportcategory
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_reportcategory"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ReportCategory userentityinstancedata_reportcategory
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ReportCategory>("userentityinstancedata_reportcategory", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_reportcategory");
				this.SetRelatedEntity<Xrm.ReportCategory>("userentityinstancedata_reportcategory", null, value);
				this.OnPropertyChanged("userentityinstancedata_reportcategory");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_reportentity
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_reportentity"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ReportEntity userentityinstancedata_reportentity
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ReportEntity>("userentityinstancedata_reportentity", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_reportentity");
				this.SetRelatedEntity<Xrm.ReportEntity>("userentityinstancedata_reportentity", null, value);
				this.OnPropertyChanged("userentityinstancedata_reportentity");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_reportlink
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_reportlink"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ReportLink userentityinstancedata_reportlink
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ReportLink>("userentityinstancedata_reportlink", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_reportlink");
				this.SetRelatedEntity<Xrm.ReportLink>("userentityinstancedata_reportlink", null, value);
				this.OnPropertyChanged("userentityinstancedata_reportlink");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_reportvisibility
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_reportvisibility"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ReportVisibility userentityinstancedata_reportvisibility
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ReportVisibility>("userentityinstancedata_reportvisibility", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_reportvisibility");
				this.SetRelatedEntity<Xrm.ReportVisibility>("userentityinstancedata_reportvisibility", null, value);
				this.OnPropertyChanged("userentityinstancedata_reportvisibility");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_resource
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_resource"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Resource userentityinstancedata_resource
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Resource>("userentityinstancedata_resource", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_resource");
				this.SetRelatedEntity<Xrm.Resource>("userentityinstancedata_resource", null, value);
				this.OnPropertyChanged("userentityinstancedata_resource");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_resourcegroup
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_resourcegroup"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ResourceGroup userentityinstancedata_resourcegroup
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ResourceGroup>("userentityinstancedata_resourcegroup", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_resourcegroup");
				this.SetRelatedEntity<Xrm.ResourceGroup>("userentityinstancedata_resourcegroup", null, value);
				this.OnPropertyChanged("userentityinstancedata_resourcegroup");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_resourcespec
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_resourcespec"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ResourceSpec userentityinstancedata_resourcespec
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ResourceSpec>("userentityinstancedata_resourcespec", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_resourcespec");
				this.SetRelatedEntity<Xrm.ResourceSpec>("userentityinstancedata_resourcespec", null, value);
				this.OnPropertyChanged("userentityinstancedata_resourcespec");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_ribboncustomization
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_ribboncustomization"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.RibbonCustomization userentityinstancedata_ribboncustomization
		{
			get
			{
				return this.GetRelatedEntity<Xrm.RibbonCustomization>("userentityinstancedata_ribboncustomization", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_ribboncustomization");
				this.SetRelatedEntity<Xrm.RibbonCustomization>("userentityinstancedata_ribboncustomization", null, value);
				this.OnPropertyChanged("userentityinstancedata_ribboncustomization");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_role
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_role"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Role userentityinstancedata_role
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Role>("userentityinstancedata_role", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_role");
				this.SetRelatedEntity<Xrm.Role>("userentityinstancedata_role", null, value);
				this.OnPropertyChanged("userentityinstancedata_role");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_rollupfield
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_rollupfield"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.RollupField userentityinstancedata_rollupfield
		{
			get
			{
				return this.GetRelatedEntity<Xrm.RollupField>("userentityinstancedata_rollupfield", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_rollupfield");
				this.SetRelatedEntity<Xrm.RollupField>("userentityinstancedata_rollupfield", null, value);
				this.OnPropertyChanged("userentityinstancedata_rollupfield");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_salesliterature
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_salesliterature"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SalesLiterature userentityinstancedata_salesliterature
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SalesLiterature>("userentityinstancedata_salesliterature", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_salesliterature");
				this.SetRelatedEntity<Xrm.SalesLiterature>("userentityinstancedata_salesliterature", null, value);
				this.OnPropertyChanged("userentityinstancedata_salesliterature");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_salesliteratureitem
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_salesliteratureitem"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SalesLiteratureItem userentityinstancedata_salesliteratureitem
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SalesLiteratureItem>("userentityinstancedata_salesliteratureitem", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_salesliteratureitem");
				this.SetRelatedEntity<Xrm.SalesLiteratureItem>("userentityinstancedata_salesliteratureitem", null, value);
				this.OnPropertyChanged("userentityinstancedata_salesliteratureitem");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_salesorder
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_salesorder"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SalesOrder userentityinstancedata_salesorder
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SalesOrder>("userentityinstancedata_salesorder", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_salesorder");
				this.SetRelatedEntity<Xrm.SalesOrder>("userentityinstancedata_salesorder", null, value);
				this.OnPropertyChanged("userentityinstancedata_salesorder");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_salesorderdetail
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_salesorderdetail"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SalesOrderDetail userentityinstancedata_salesorderdetail
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SalesOrderDetail>("userentityinstancedata_salesorderdetail", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_salesorderdetail");
				this.SetRelatedEntity<Xrm.SalesOrderDetail>("userentityinstancedata_salesorderdetail", null, value);
				this.OnPropertyChanged("userentityinstancedata_salesorderdetail");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_savedquery
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_savedquery"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SavedQuery userentityinstancedata_savedquery
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SavedQuery>("userentityinstancedata_savedquery", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_savedquery");
				this.SetRelatedEntity<Xrm.SavedQuery>("userentityinstancedata_savedquery", null, value);
				this.OnPropertyChanged("userentityinstancedata_savedquery");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_savedqueryvisualization
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_savedqueryvisualization"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SavedQueryVisualization userentityinstancedata_savedqueryvisualization
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SavedQueryVisualization>("userentityinstancedata_savedqueryvisualization", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_savedqueryvisualization");
				this.SetRelatedEntity<Xrm.SavedQueryVisualization>("userentityinstancedata_savedqueryvisualization", null, value);
				this.OnPropertyChanged("userentityinstancedata_savedqueryvisualization");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_sdkmessage
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_sdkmessage"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SdkMessage userentityinstancedata_sdkmessage
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SdkMessage>("userentityinstancedata_sdkmessage", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_sdkmessage");
				this.SetRelatedEntity<Xrm.SdkMessage>("userentityinstancedata_sdkmessage", null, value);
				this.OnPropertyChanged("userentityinstancedata_sdkmessage");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_sdkmessagefilter
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_sdkmessagefilter"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SdkMessageFilter userentityinstancedata_sdkmessagefilter
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SdkMessageFilter>("userentityinstancedata_sdkmessagefilter", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_sdkmessagefilter");
				this.SetRelatedEntity<Xrm.SdkMessageFilter>("userentityinstancedata_sdkmessagefilter", null, value);
				this.OnPropertyChanged("userentityinstancedata_sdkmessagefilter");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_sdkmessagepair
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_sdkmessagepair"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SdkMessagePair userentityinstancedata_sdkmessagepair
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SdkMessagePair>("userentityinstancedata_sdkmessagepair", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_sdkmessagepair");
				this.SetRelatedEntity<Xrm.SdkMessagePair>("userentityinstancedata_sdkmessagepair", null, value);
				this.OnPropertyChanged("userentityinstancedata_sdkmessagepair");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_sdkmessageprocessingstep
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_sdkmessageprocessingstep"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SdkMessageProcessingStep userentityinstancedata_sdkmessageprocessingstep
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SdkMessageProcessingStep>("userentityinstancedata_sdkmessageprocessingstep", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_sdkmessageprocessingstep");
				this.SetRelatedEntity<Xrm.SdkMessageProcessingStep>("userentityinstancedata_sdkmessageprocessingstep", null, value);
				this.OnPropertyChanged("userentityinstancedata_sdkmessageprocessingstep");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_sdkmessageprocessingstepimage
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_sdkmessageprocessingstepimage"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SdkMessageProcessingStepImage userentityinstancedata_sdkmessageprocessingstepimage
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SdkMessageProcessingStepImage>("userentityinstancedata_sdkmessageprocessingstepimage", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_sdkmessageprocessingstepimage");
				this.SetRelatedEntity<Xrm.SdkMessageProcessingStepImage>("userentityinstancedata_sdkmessageprocessingstepimage", null, value);
				this.OnPropertyChanged("userentityinstancedata_sdkmessageprocessingstepimage");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_sdkmessageprocessingstepsecureconfig
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_sdkmessageprocessingstepsecureconfig"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SdkMessageProcessingStepSecureConfig userentityinstancedata_sdkmessageprocessingstepsecureconfig
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SdkMessageProcessingStepSecureConfig>("userentityinstancedata_sdkmessageprocessingstepsecureconfig", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_sdkmessageprocessingstepsecureconfig");
				this.SetRelatedEntity<Xrm.SdkMessageProcessingStepSecureConfig>("userentityinstancedata_sdkmessageprocessingstepsecureconfig", null, value);
				this.OnPropertyChanged("userentityinstancedata_sdkmessageprocessingstepsecureconfig");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_sdkmessagerequest
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_sdkmessagerequest"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SdkMessageRequest userentityinstancedata_sdkmessagerequest
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SdkMessageRequest>("userentityinstancedata_sdkmessagerequest", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_sdkmessagerequest");
				this.SetRelatedEntity<Xrm.SdkMessageRequest>("userentityinstancedata_sdkmessagerequest", null, value);
				this.OnPropertyChanged("userentityinstancedata_sdkmessagerequest");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_sdkmessagerequestfield
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_sdkmessagerequestfield"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SdkMessageRequestField userentityinstancedata_sdkmessagerequestfield
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SdkMessageRequestField>("userentityinstancedata_sdkmessagerequestfield", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_sdkmessagerequestfield");
				this.SetRelatedEntity<Xrm.SdkMessageRequestField>("userentityinstancedata_sdkmessagerequestfield", null, value);
				this.OnPropertyChanged("userentityinstancedata_sdkmessagerequestfield");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_sdkmessageresponse
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_sdkmessageresponse"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SdkMessageResponse userentityinstancedata_sdkmessageresponse
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SdkMessageResponse>("userentityinstancedata_sdkmessageresponse", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_sdkmessageresponse");
				this.SetRelatedEntity<Xrm.SdkMessageResponse>("userentityinstancedata_sdkmessageresponse", null, value);
				this.OnPropertyChanged("userentityinstancedata_sdkmessageresponse");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_sdkmessageresponsefield
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_sdkmessageresponsefield"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SdkMessageResponseField userentityinstancedata_sdkmessageresponsefield
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SdkMessageResponseField>("userentityinstancedata_sdkmessageresponsefield", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_sdkmessageresponsefield");
				this.SetRelatedEntity<Xrm.SdkMessageResponseField>("userentityinstancedata_sdkmessageresponsefield", null, value);
				this.OnPropertyChanged("userentityinstancedata_sdkmessageresponsefield");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_service
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_service"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Service userentityinstancedata_service
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Service>("userentityinstancedata_service", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_service");
				this.SetRelatedEntity<Xrm.Service>("userentityinstancedata_service", null, value);
				this.OnPropertyChanged("userentityinstancedata_service");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_serviceappointment
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_serviceappointment"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ServiceAppointment userentityinstancedata_serviceappointment
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ServiceAppointment>("userentityinstancedata_serviceappointment", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_serviceappointment");
				this.SetRelatedEntity<Xrm.ServiceAppointment>("userentityinstancedata_serviceappointment", null, value);
				this.OnPropertyChanged("userentityinstancedata_serviceappointment");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_serviceendpoint
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_serviceendpoint"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.ServiceEndpoint userentityinstancedata_serviceendpoint
		{
			get
			{
				return this.GetRelatedEntity<Xrm.ServiceEndpoint>("userentityinstancedata_serviceendpoint", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_serviceendpoint");
				this.SetRelatedEntity<Xrm.ServiceEndpoint>("userentityinstancedata_serviceendpoint", null, value);
				this.OnPropertyChanged("userentityinstancedata_serviceendpoint");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_sharepointdocumentlocation
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_sharepointdocumentlocation"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SharePointDocumentLocation userentityinstancedata_sharepointdocumentlocation
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SharePointDocumentLocation>("userentityinstancedata_sharepointdocumentlocation", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_sharepointdocumentlocation");
				this.SetRelatedEntity<Xrm.SharePointDocumentLocation>("userentityinstancedata_sharepointdocumentlocation", null, value);
				this.OnPropertyChanged("userentityinstancedata_sharepointdocumentlocation");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_sharepointsite
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_sharepointsite"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SharePointSite userentityinstancedata_sharepointsite
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SharePointSite>("userentityinstancedata_sharepointsite", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_sharepointsite");
				this.SetRelatedEntity<Xrm.SharePointSite>("userentityinstancedata_sharepointsite", null, value);
				this.OnPropertyChanged("userentityinstancedata_sharepointsite");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_site
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_site"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Site userentityinstancedata_site
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Site>("userentityinstancedata_site", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_site");
				this.SetRelatedEntity<Xrm.Site>("userentityinstancedata_site", null, value);
				this.OnPropertyChanged("userentityinstancedata_site");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_sitemap
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_sitemap"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SiteMap userentityinstancedata_sitemap
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SiteMap>("userentityinstancedata_sitemap", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_sitemap");
				this.SetRelatedEntity<Xrm.SiteMap>("userentityinstancedata_sitemap", null, value);
				this.OnPropertyChanged("userentityinstancedata_sitemap");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_solution
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_solution"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Solution userentityinstancedata_solution
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Solution>("userentityinstancedata_solution", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_solution");
				this.SetRelatedEntity<Xrm.Solution>("userentityinstancedata_solution", null, value);
				this.OnPropertyChanged("userentityinstancedata_solution");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_solutioncomponent
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_solutioncomponent"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SolutionComponent userentityinstancedata_solutioncomponent
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SolutionComponent>("userentityinstancedata_solutioncomponent", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_solutioncomponent");
				this.SetRelatedEntity<Xrm.SolutionComponent>("userentityinstancedata_solutioncomponent", null, value);
				this.OnPropertyChanged("userentityinstancedata_solutioncomponent");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_subject
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_subject"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Subject userentityinstancedata_subject
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Subject>("userentityinstancedata_subject", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_subject");
				this.SetRelatedEntity<Xrm.Subject>("userentityinstancedata_subject", null, value);
				this.OnPropertyChanged("userentityinstancedata_subject");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_subscriptionmanuallytrackedobject
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_subscriptionmanuallytrackedobject"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SubscriptionManuallyTrackedObject userentityinstancedata_subscriptionmanuallytrackedobject
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SubscriptionManuallyTrackedObject>("userentityinstancedata_subscriptionmanuallytrackedobject", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_subscriptionmanuallytrackedobject");
				this.SetRelatedEntity<Xrm.SubscriptionManuallyTrackedObject>("userentityinstancedata_subscriptionmanuallytrackedobject", null, value);
				this.OnPropertyChanged("userentityinstancedata_subscriptionmanuallytrackedobject");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_systemuser
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_systemuser"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.SystemUser userentityinstancedata_systemuser
		{
			get
			{
				return this.GetRelatedEntity<Xrm.SystemUser>("userentityinstancedata_systemuser", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_systemuser");
				this.SetRelatedEntity<Xrm.SystemUser>("userentityinstancedata_systemuser", null, value);
				this.OnPropertyChanged("userentityinstancedata_systemuser");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_task
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_task"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Task userentityinstancedata_task
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Task>("userentityinstancedata_task", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_task");
				this.SetRelatedEntity<Xrm.Task>("userentityinstancedata_task", null, value);
				this.OnPropertyChanged("userentityinstancedata_task");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_team
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_team"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Team userentityinstancedata_team
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Team>("userentityinstancedata_team", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_team");
				this.SetRelatedEntity<Xrm.Team>("userentityinstancedata_team", null, value);
				this.OnPropertyChanged("userentityinstancedata_team");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_teammembership
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_teammembership"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.TeamMembership userentityinstancedata_teammembership
		{
			get
			{
				return this.GetRelatedEntity<Xrm.TeamMembership>("userentityinstancedata_teammembership", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_teammembership");
				this.SetRelatedEntity<Xrm.TeamMembership>("userentityinstancedata_teammembership", null, value);
				this.OnPropertyChanged("userentityinstancedata_teammembership");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_template
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_template"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Template userentityinstancedata_template
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Template>("userentityinstancedata_template", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_template");
				this.SetRelatedEntity<Xrm.Template>("userentityinstancedata_template", null, value);
				this.OnPropertyChanged("userentityinstancedata_template");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_territory
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_territory"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Territory userentityinstancedata_territory
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Territory>("userentityinstancedata_territory", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_territory");
				this.SetRelatedEntity<Xrm.Territory>("userentityinstancedata_territory", null, value);
				this.OnPropertyChanged("userentityinstancedata_territory");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_timezonedefinition
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_timezonedefinition"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.TimeZoneDefinition userentityinstancedata_timezonedefinition
		{
			get
			{
				return this.GetRelatedEntity<Xrm.TimeZoneDefinition>("userentityinstancedata_timezonedefinition", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_timezonedefinition");
				this.SetRelatedEntity<Xrm.TimeZoneDefinition>("userentityinstancedata_timezonedefinition", null, value);
				this.OnPropertyChanged("userentityinstancedata_timezonedefinition");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_timezonelocalizedname
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_timezonelocalizedname"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.TimeZoneLocalizedName userentityinstancedata_timezonelocalizedname
		{
			get
			{
				return this.GetRelatedEntity<Xrm.TimeZoneLocalizedName>("userentityinstancedata_timezonelocalizedname", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_timezonelocalizedname");
				this.SetRelatedEntity<Xrm.TimeZoneLocalizedName>("userentityinstancedata_timezonelocalizedname", null, value);
				this.OnPropertyChanged("userentityinstancedata_timezonelocalizedname");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_timezonerule
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_timezonerule"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.TimeZoneRule userentityinstancedata_timezonerule
		{
			get
			{
				return this.GetRelatedEntity<Xrm.TimeZoneRule>("userentityinstancedata_timezonerule", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_timezonerule");
				this.SetRelatedEntity<Xrm.TimeZoneRule>("userentityinstancedata_timezonerule", null, value);
				this.OnPropertyChanged("userentityinstancedata_timezonerule");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_transactioncurrency
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_transactioncurrency"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.TransactionCurrency userentityinstancedata_transactioncurrency
		{
			get
			{
				return this.GetRelatedEntity<Xrm.TransactionCurrency>("userentityinstancedata_transactioncurrency", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_transactioncurrency");
				this.SetRelatedEntity<Xrm.TransactionCurrency>("userentityinstancedata_transactioncurrency", null, value);
				this.OnPropertyChanged("userentityinstancedata_transactioncurrency");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_transformationmapping
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_transformationmapping"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.TransformationMapping userentityinstancedata_transformationmapping
		{
			get
			{
				return this.GetRelatedEntity<Xrm.TransformationMapping>("userentityinstancedata_transformationmapping", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_transformationmapping");
				this.SetRelatedEntity<Xrm.TransformationMapping>("userentityinstancedata_transformationmapping", null, value);
				this.OnPropertyChanged("userentityinstancedata_transformationmapping");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_transformationparametermapping
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_transformationparametermapping"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.TransformationParameterMapping userentityinstancedata_transformationparametermapping
		{
			get
			{
				return this.GetRelatedEntity<Xrm.TransformationParameterMapping>("userentityinstancedata_transformationparametermapping", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_transformationparametermapping");
				this.SetRelatedEntity<Xrm.TransformationParameterMapping>("userentityinstancedata_transformationparametermapping", null, value);
				this.OnPropertyChanged("userentityinstancedata_transformationparametermapping");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_uom
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_uom"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.UoM userentityinstancedata_uom
		{
			get
			{
				return this.GetRelatedEntity<Xrm.UoM>("userentityinstancedata_uom", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_uom");
				this.SetRelatedEntity<Xrm.UoM>("userentityinstancedata_uom", null, value);
				this.OnPropertyChanged("userentityinstancedata_uom");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_uomschedule
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_uomschedule"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.UoMSchedule userentityinstancedata_uomschedule
		{
			get
			{
				return this.GetRelatedEntity<Xrm.UoMSchedule>("userentityinstancedata_uomschedule", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_uomschedule");
				this.SetRelatedEntity<Xrm.UoMSchedule>("userentityinstancedata_uomschedule", null, value);
				this.OnPropertyChanged("userentityinstancedata_uomschedule");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_userentityuisettings
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_userentityuisettings"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.UserEntityUISettings userentityinstancedata_userentityuisettings
		{
			get
			{
				return this.GetRelatedEntity<Xrm.UserEntityUISettings>("userentityinstancedata_userentityuisettings", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_userentityuisettings");
				this.SetRelatedEntity<Xrm.UserEntityUISettings>("userentityinstancedata_userentityuisettings", null, value);
				this.OnPropertyChanged("userentityinstancedata_userentityuisettings");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_userform
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_userform"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.UserForm userentityinstancedata_userform
		{
			get
			{
				return this.GetRelatedEntity<Xrm.UserForm>("userentityinstancedata_userform", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_userform");
				this.SetRelatedEntity<Xrm.UserForm>("userentityinstancedata_userform", null, value);
				this.OnPropertyChanged("userentityinstancedata_userform");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_userquery
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_userquery"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.UserQuery userentityinstancedata_userquery
		{
			get
			{
				return this.GetRelatedEntity<Xrm.UserQuery>("userentityinstancedata_userquery", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_userquery");
				this.SetRelatedEntity<Xrm.UserQuery>("userentityinstancedata_userquery", null, value);
				this.OnPropertyChanged("userentityinstancedata_userquery");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_userqueryvisualization
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_userqueryvisualization"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.UserQueryVisualization userentityinstancedata_userqueryvisualization
		{
			get
			{
				return this.GetRelatedEntity<Xrm.UserQueryVisualization>("userentityinstancedata_userqueryvisualization", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_userqueryvisualization");
				this.SetRelatedEntity<Xrm.UserQueryVisualization>("userentityinstancedata_userqueryvisualization", null, value);
				this.OnPropertyChanged("userentityinstancedata_userqueryvisualization");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_webresource
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_webresource"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.WebResource userentityinstancedata_webresource
		{
			get
			{
				return this.GetRelatedEntity<Xrm.WebResource>("userentityinstancedata_webresource", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_webresource");
				this.SetRelatedEntity<Xrm.WebResource>("userentityinstancedata_webresource", null, value);
				this.OnPropertyChanged("userentityinstancedata_webresource");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_workflow
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_workflow"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.Workflow userentityinstancedata_workflow
		{
			get
			{
				return this.GetRelatedEntity<Xrm.Workflow>("userentityinstancedata_workflow", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_workflow");
				this.SetRelatedEntity<Xrm.Workflow>("userentityinstancedata_workflow", null, value);
				this.OnPropertyChanged("userentityinstancedata_workflow");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_workflowdependency
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_workflowdependency"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.WorkflowDependency userentityinstancedata_workflowdependency
		{
			get
			{
				return this.GetRelatedEntity<Xrm.WorkflowDependency>("userentityinstancedata_workflowdependency", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_workflowdependency");
				this.SetRelatedEntity<Xrm.WorkflowDependency>("userentityinstancedata_workflowdependency", null, value);
				this.OnPropertyChanged("userentityinstancedata_workflowdependency");
			}
		}
		
		/// <summary>
		/// N:1, userentityinstancedata_workflowlog
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_workflowlog"), Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public Xrm.WorkflowLog userentityinstancedata_workflowlog
		{
			get
			{
				return this.GetRelatedEntity<Xrm.WorkflowLog>("userentityinstancedata_workflowlog", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_workflowlog");
				this.SetRelatedEntity<Xrm.WorkflowLog>("userentityinstancedata_workflowlog", null, value);
				this.OnPropertyChanged("userentityinstancedata_workflowlog");
			}
		}
	}
}
