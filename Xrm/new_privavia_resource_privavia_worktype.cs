namespace Xrm
{
	/// <summary>
	/// 'new_privavia_resource_privavia_worktype'.<br />
	/// N:N Mapping
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[Microsoft.Xrm.Sdk.Client.EntityLogicalNameAttribute("new_privavia_resource_privavia_worktype")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3448")]
	public class new_privavia_resource_privavia_worktype : Microsoft.Xrm.Sdk.Entity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// The constructor
		/// </summary>
		public new_privavia_resource_privavia_worktype() : 
				base(EntityLogicalName)
		{
		}
		
		public const string EntityLogicalName = "new_privavia_resource_privavia_worktype";

		public const int EntityTypeCode = 10042;
		
		private void OnPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void OnPropertyChanging(string propertyName)
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, new System.ComponentModel.PropertyChangingEventArgs(propertyName));
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("privavia_resourceid")]
		public System.Nullable<System.Guid> privavia_resourceid
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<System.Guid>>("privavia_resourceid");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("privavia_worktypeid")]
		public System.Nullable<System.Guid> privavia_worktypeid
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<System.Guid>>("privavia_worktypeid");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("new_privavia_resource_privavia_worktypeid")]
		public System.Nullable<System.Guid> new_privavia_resource_privavia_worktypeId
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<System.Guid>>("new_privavia_resource_privavia_worktypeid");
			}
		}
		
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("new_privavia_resource_privavia_worktypeid")]
		public override System.Guid Id
		{
			get
			{
				return base.Id;
			}
			set
			{
				base.Id = value;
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
		/// N:N, 'new_privavia_resource_privavia_worktype'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("new_privavia_resource_privavia_worktype")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_resource> new_privavia_resource_privavia_worktype1
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resource>("new_privavia_resource_privavia_worktype", null);
			}
			set
			{
				this.OnPropertyChanging("new_privavia_resource_privavia_worktype1");
				this.SetRelatedEntities<Xrm.privavia_resource>("new_privavia_resource_privavia_worktype", null, value);
				this.OnPropertyChanged("new_privavia_resource_privavia_worktype1");
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
	}
}
#pragma warning restore CS1591
