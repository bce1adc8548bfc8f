#pragma warning disable CS1591

namespace Xrm
{
	/// <summary>
	/// Person with access to the Microsoft Dynamics CRM system and who owns objects in the Microsoft Dynamics CRM database.
	/// </summary>
	public partial class SystemUser : Microsoft.Xrm.Sdk.Entity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// Only the modified-on-behalf-by side of the msdyn_wallsavedqueryusersettings
		/// relationships appears here. The attribute carries the same schema name the accessors
		/// pass, which is how the SDK's context and LINQ provider find the relationship behind this
		/// property.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_msdyn_wallsavedqueryusersettings_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.msdyn_wallsavedqueryusersettings> lk_msdyn_wallsavedqueryusersettings_modifiedonbehalfby
		{
			get
			{
				// A null second argument means no entity role, so the key is the relationship name
				// alone. That suits relationships whose two ends are different entity types, as
				// every one here is.
				return this.GetRelatedEntities<Xrm.msdyn_wallsavedqueryusersettings>("lk_msdyn_wallsavedqueryusersettings_modifiedonbehalfby", null);
			}
			set
			{
				// Changing is raised before the related collection is replaced and Changed after
				// it, so a listener can read the old set in the first event and the new set in the
				// second.
				this.OnPropertyChanging("lk_msdyn_wallsavedqueryusersettings_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.msdyn_wallsavedqueryusersettings>("lk_msdyn_wallsavedqueryusersettings_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_msdyn_wallsavedqueryusersettings_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// Holds the licensing records this user created. The schema name appears five times in
		/// each property, and all five must stay identical. Otherwise the getter would read a
		/// different key from the one the setter writes, and the change events would name another
		/// property.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_lantebex_licensing_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.lantebex_licensing> lk_lantebex_licensing_createdby
		{
			get
			{
				// Results are cast to Xrm.lantebex_licensing by the generic argument, so the type
				// here must match the entity on the other end of the relationship.
				return this.GetRelatedEntities<Xrm.lantebex_licensing>("lk_lantebex_licensing_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_lantebex_licensing_createdby");
				this.SetRelatedEntities<Xrm.lantebex_licensing>("lk_lantebex_licensing_createdby", null, value);
				this.OnPropertyChanged("lk_lantebex_licensing_createdby");
			}
		}
		
		/// <summary>
		/// Holds the licensing records created by someone acting on behalf of this user. It is kept
		/// apart from the created-by property because each schema name is its own key in
		/// RelatedEntities.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_lantebex_licensing_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.lantebex_licensing> lk_lantebex_licensing_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.lantebex_licensing>("lk_lantebex_licensing_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_lantebex_licensing_createdonbehalfby");
				// Assigning a sequence stores it under this schema name only. The three sibling
				// licensing properties keep whatever they held before.
				this.SetRelatedEntities<Xrm.lantebex_licensing>("lk_lantebex_licensing_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_lantebex_licensing_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// Holds the licensing records whose last modifier is this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_lantebex_licensing_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.lantebex_licensing> lk_lantebex_licensing_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.lantebex_licensing>("lk_lantebex_licensing_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_lantebex_licensing_modifiedby");
				// The order of the three setter calls matters: moving SetRelatedEntities after
				// OnPropertyChanged would tell listeners the value changed before it actually had.
				this.SetRelatedEntities<Xrm.lantebex_licensing>("lk_lantebex_licensing_modifiedby", null, value);
				this.OnPropertyChanged("lk_lantebex_licensing_modifiedby");
			}
		}
		
		/// <summary>
		/// Holds the licensing records last modified by someone acting on behalf of this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_lantebex_licensing_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.lantebex_licensing> lk_lantebex_licensing_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.lantebex_licensing>("lk_lantebex_licensing_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_lantebex_licensing_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.lantebex_licensing>("lk_lantebex_licensing_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_lantebex_licensing_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// Worked case: if RelatedEntities holds two account records under
		/// lk_privavia_account_createdby, the getter yields those two as Xrm.privavia_account.
		/// Records stored under lk_privavia_account_modifiedby do not appear here.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_account_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_account> lk_privavia_account_createdby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_account>("lk_privavia_account_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_account_createdby");
				// The notification name passed around this call is the property name, which
				// matches the schema name. Binding code that listens by property name therefore
				// sees this exact string.
				this.SetRelatedEntities<Xrm.privavia_account>("lk_privavia_account_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_account_createdby");
			}
		}
		
		/// <summary>
		/// Holds the privavia_account records created on this user's behalf by another user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_account_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_account> lk_privavia_account_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_account>("lk_privavia_account_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_account_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_account>("lk_privavia_account_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_account_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// Holds the privavia_account records whose last modifier is this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_account_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_account> lk_privavia_account_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_account>("lk_privavia_account_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_account_modifiedby");
				this.SetRelatedEntities<Xrm.privavia_account>("lk_privavia_account_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_account_modifiedby");
			}
		}
		
		/// <summary>
		/// Holds the privavia_account records modified by someone acting on behalf of this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_account_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_account> lk_privavia_account_modifiedonbehalfby
		{
			get
			{
				// As in every getter here, reading does not raise change events. Only the setter
				// notifies listeners.
				return this.GetRelatedEntities<Xrm.privavia_account>("lk_privavia_account_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_account_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_account>("lk_privavia_account_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_account_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// Holds the billing information records this user created. The getter returns the records
		/// under this key, typed as Xrm.privavia_billinginformation.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_billinginformation_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_billinginformation> lk_privavia_billinginformation_createdby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_billinginformation>("lk_privavia_billinginformation_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_billinginformation_createdby");
				this.SetRelatedEntities<Xrm.privavia_billinginformation>("lk_privavia_billinginformation_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_billinginformation_createdby");
			}
		}
		
		/// <summary>
		/// Holds the billing information records created on behalf of this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_billinginformation_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_billinginformation> lk_privavia_billinginformation_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_billinginformation>("lk_privavia_billinginformation_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_billinginformation_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_billinginformation>("lk_privavia_billinginformation_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_billinginformation_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// Holds the billing information records last modified by this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_billinginformation_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_billinginformation> lk_privavia_billinginformation_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_billinginformation>("lk_privavia_billinginformation_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_billinginformation_modifiedby");
				// Setting this relationship leaves the created-by and on-behalf-of billing
				// information entries unchanged, since each uses its own key.
				this.SetRelatedEntities<Xrm.privavia_billinginformation>("lk_privavia_billinginformation_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_billinginformation_modifiedby");
			}
		}
		
		/// <summary>
		/// Holds the billing information records modified by someone acting on behalf of this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_billinginformation_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_billinginformation> lk_privavia_billinginformation_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_billinginformation>("lk_privavia_billinginformation_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_billinginformation_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_billinginformation>("lk_privavia_billinginformation_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_billinginformation_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// Holds the billing line item records created by this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_billinglineitems_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_billinglineitems> lk_privavia_billinglineitems_createdby
		{
			get
			{
				// The result reflects only what is held locally. To see line items saved by other
				// sessions, the relationship must be loaded into RelatedEntities again.
				return this.GetRelatedEntities<Xrm.privavia_billinglineitems>("lk_privavia_billinglineitems_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_billinglineitems_createdby");
				this.SetRelatedEntities<Xrm.privavia_billinglineitems>("lk_privavia_billinglineitems_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_billinglineitems_createdby");
			}
		}
		
		/// <summary>
		/// Holds the billing line item records created on behalf of this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_billinglineitems_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_billinglineitems> lk_privavia_billinglineitems_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_billinglineitems>("lk_privavia_billinglineitems_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_billinglineitems_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_billinglineitems>("lk_privavia_billinglineitems_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_billinglineitems_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// Holds the billing line item records this user modified last.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_billinglineitems_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_billinglineitems> lk_privavia_billinglineitems_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_billinglineitems>("lk_privavia_billinglineitems_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_billinglineitems_modifiedby");
				this.SetRelatedEntities<Xrm.privavia_billinglineitems>("lk_privavia_billinglineitems_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_billinglineitems_modifiedby");
			}
		}
		
		/// <summary>
		/// Holds the billing line item records modified by another user on this user's behalf.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_billinglineitems_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_billinglineitems> lk_privavia_billinglineitems_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_billinglineitems>("lk_privavia_billinglineitems_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_billinglineitems_modifiedonbehalfby");
				// The generic argument must stay Xrm.privavia_billinglineitems here and in the
				// getter, so that what is written and read back share one entity type.
				this.SetRelatedEntities<Xrm.privavia_billinglineitems>("lk_privavia_billinglineitems_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_billinglineitems_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// Holds the privavia_contact records created by this user. This is a custom entity type,
		/// separate from any built-in contact relationship.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_contact_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_contact> lk_privavia_contact_createdby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_contact>("lk_privavia_contact_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_contact_createdby");
				this.SetRelatedEntities<Xrm.privavia_contact>("lk_privavia_contact_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_contact_createdby");
			}
		}
		
		/// <summary>
		/// Holds the privavia_contact records created on behalf of this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_contact_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_contact> lk_privavia_contact_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_contact>("lk_privavia_contact_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_contact_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_contact>("lk_privavia_contact_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_contact_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// Holds the privavia_contact records last modified by this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_contact_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_contact> lk_privavia_contact_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_contact>("lk_privavia_contact_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_contact_modifiedby");
				// Worked case: assigning a list of three contacts and then reading this property
				// gives those three contacts back through the getter's lookup on the same schema
				// name.
				this.SetRelatedEntities<Xrm.privavia_contact>("lk_privavia_contact_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_contact_modifiedby");
			}
		}
		
		/// <summary>
		/// Holds the privavia_contact records modified by someone acting on behalf of this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_contact_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_contact> lk_privavia_contact_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_contact>("lk_privavia_contact_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_contact_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_contact>("lk_privavia_contact_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_contact_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// Holds the customer address records this user created.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_customeraddress_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_customeraddress> lk_privavia_customeraddress_createdby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_customeraddress>("lk_privavia_customeraddress_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_customeraddress_createdby");
				this.SetRelatedEntities<Xrm.privavia_customeraddress>("lk_privavia_customeraddress_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_customeraddress_createdby");
			}
		}
		
		/// <summary>
		/// Holds the customer address records created on behalf of this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_customeraddress_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_customeraddress> lk_privavia_customeraddress_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_customeraddress>("lk_privavia_customeraddress_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_customeraddress_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_customeraddress>("lk_privavia_customeraddress_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_customeraddress_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// Holds the customer address records whose last modifier is this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_customeraddress_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_customeraddress> lk_privavia_customeraddress_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_customeraddress>("lk_privavia_customeraddress_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_customeraddress_modifiedby");
				// Listeners that reacted to the Changing event before this call still see the
				// previous address set if they read the property inside their handler.
				this.SetRelatedEntities<Xrm.privavia_customeraddress>("lk_privavia_customeraddress_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_customeraddress_modifiedby");
			}
		}
		
		/// <summary>
		/// Holds the customer address records modified on behalf of this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_customeraddress_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_customeraddress> lk_privavia_customeraddress_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_customeraddress>("lk_privavia_customeraddress_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_customeraddress_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_customeraddress>("lk_privavia_customeraddress_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_customeraddress_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// Holds the designation records this user created.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_designation_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_designation> lk_privavia_designation_createdby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_designation>("lk_privavia_designation_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_designation_createdby");
				this.SetRelatedEntities<Xrm.privavia_designation>("lk_privavia_designation_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_designation_createdby");
			}
		}
		
		/// <summary>
		/// Holds the designation records created by another user acting for this one.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_designation_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_designation> lk_privavia_designation_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_designation>("lk_privavia_designation_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_designation_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_designation>("lk_privavia_designation_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_designation_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// Holds the designation records last modified by this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_designation_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_designation> lk_privavia_designation_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_designation>("lk_privavia_designation_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_designation_modifiedby");
				this.SetRelatedEntities<Xrm.privavia_designation>("lk_privavia_designation_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_designation_modifiedby");
			}
		}
		
		/// <summary>
		/// Holds the designation records modified on behalf of this user. Like every other property
		/// here, it uses the same null role as its siblings.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_designation_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_designation> lk_privavia_designation_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_designation>("lk_privavia_designation_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_designation_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_designation>("lk_privavia_designation_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_designation_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// Holds the estimate records this user created. The estimate and estimate line item
		/// properties share one key scheme with the rest, so renaming a relationship means changing
		/// all five literals in that property together.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_estimate_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_estimate> lk_privavia_estimate_createdby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_estimate>("lk_privavia_estimate_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_estimate_createdby");
				this.SetRelatedEntities<Xrm.privavia_estimate>("lk_privavia_estimate_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_estimate_createdby");
			}
		}
		
		/// <summary>
		/// Holds the estimate records created on behalf of this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_estimate_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_estimate> lk_privavia_estimate_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_estimate>("lk_privavia_estimate_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_estimate_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_estimate>("lk_privavia_estimate_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_estimate_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// Holds the estimate records this user modified last.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_estimate_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_estimate> lk_privavia_estimate_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_estimate>("lk_privavia_estimate_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_estimate_modifiedby");
				this.SetRelatedEntities<Xrm.privavia_estimate>("lk_privavia_estimate_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_estimate_modifiedby");
			}
		}
		
		/// <summary>
		/// Holds the estimate records modified by someone acting on behalf of this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_estimate_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_estimate> lk_privavia_estimate_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_estimate>("lk_privavia_estimate_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_estimate_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_estimate>("lk_privavia_estimate_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_estimate_modifiedonbehalfby");
			}
		}

        /// <summary>
        /// Holds the estimate line item records this user created. The type
        /// Xrm.privavia_estimatelineitems is distinct from the estimate type, so its relationships
        /// have their own keys.
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_estimatelineitems_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_estimatelineitems> lk_privavia_estimatelineitems_createdby
		{
			get
			{
				// Returns only the line items stored under this key. Line items reachable through
				// an estimate are not gathered here.
				return this.GetRelatedEntities<Xrm.privavia_estimatelineitems>("lk_privavia_estimatelineitems_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_estimatelineitems_createdby");
				this.SetRelatedEntities<Xrm.privavia_estimatelineitems>("lk_privavia_estimatelineitems_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_estimatelineitems_createdby");
			}
		}
		
		/// <summary>
		/// Holds the estimate line item records created on behalf of this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_estimatelineitems_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_estimatelineitems> lk_privavia_estimatelineitems_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_estimatelineitems>("lk_privavia_estimatelineitems_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_estimatelineitems_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_estimatelineitems>("lk_privavia_estimatelineitems_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_estimatelineitems_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// Holds the estimate line item records last modified by this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_estimatelineitems_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_estimatelineitems> lk_privavia_estimatelineitems_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_estimatelineitems>("lk_privavia_estimatelineitems_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_estimatelineitems_modifiedby");
				this.SetRelatedEntities<Xrm.privavia_estimatelineitems>("lk_privavia_estimatelineitems_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_estimatelineitems_modifiedby");
			}
		}
		
		/// <summary>
		/// Holds the estimate line item records modified on behalf of this user.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_estimatelineitems_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_estimatelineitems> lk_privavia_estimatelineitems_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_estimatelineitems>("lk_privavia_estimatelineitems_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_estimatelineitems_modifiedonbehalfby");
				// After this call, reading the property returns what was just assigned, cast to
				// Xrm.privavia_estimatelineitems. Only then does OnPropertyChanged report the new
				// value.
				this.SetRelatedEntities<Xrm.privavia_estimatelineitems>("lk_privavia_estimatelineitems_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_estimatelineitems_modifiedonbehalfby");
			}
		}
	}
}
#pragma warning restore CS1591
