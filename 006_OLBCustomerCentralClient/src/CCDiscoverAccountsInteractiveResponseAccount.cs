using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class CCDiscoverAccountsInteractiveResponseAccount : System.ComponentModel.INotifyPropertyChanged
{
	private decimal tpAccountId;

	private string _accountDisplayName = string.Empty;

	private decimal tp_account_idField;

	private bool tp_account_idFieldSpecified;

	private string parent_acct_numberField;

	private string is_multiple_cardField;

	private decimal tp_account_type_idField;

	private bool tp_account_type_idFieldSpecified;

	private string account_numberField;

	private string aggr_account_nicknameField;

	private string aggr_positionField;

	private string balance_amountField;

	private string data_indicatorField;

	private string brokeridField;

	private CCDiscoverAccountsInteractiveResponseAccountDetail detailField;

	private CCDiscoverAccountsInteractiveResponseAccountKey[] keysField;

	private CCDiscoverAccountsInteractiveResponseAccountNvp[] extraField;

	private CCDiscoverAccountsInteractiveResponseAccountQuestion[] questionsField;

	private MatchResult qfx_enabledField;

	public CCDiscoverAccountsInteractiveResponseAccount()
	{
		this.qfx_enabledField = MatchResult.F;
	}

	public string AccountDisplayName
	{
		get
		{
			return string.Format("{0} {1}", this.account_number, this.aggr_account_nickname);
		}
	}


	public decimal TpAccountId
	{
		get { return tpAccountId; }
		set { tpAccountId = value; }
	}

	private List<CCGetAccountTransactionsResponseTransaction> _transactionList;

	public List<CCGetAccountTransactionsResponseTransaction> TransactionList
	{
		get { return _transactionList; }
		set { if (_transactionList != value) { _transactionList = value; RaisePropertyChanged("TransactionList"); } }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public decimal tp_account_id
	{
		get
		{
			return this.tp_account_idField;
		}
		set
		{
			this.tp_account_idField = value;
			this.RaisePropertyChanged("tp_account_id");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool tp_account_idSpecified
	{
		get
		{
			return this.tp_account_idFieldSpecified;
		}
		set
		{
			this.tp_account_idFieldSpecified = value;
			this.RaisePropertyChanged("tp_account_idSpecified");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string parent_acct_number
	{
		get
		{
			return this.parent_acct_numberField;
		}
		set
		{
			this.parent_acct_numberField = value;
			this.RaisePropertyChanged("parent_acct_number");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string is_multiple_card
	{
		get
		{
			return this.is_multiple_cardField;
		}
		set
		{
			this.is_multiple_cardField = value;
			this.RaisePropertyChanged("is_multiple_card");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public decimal tp_account_type_id
	{
		get
		{
			return this.tp_account_type_idField;
		}
		set
		{
			this.tp_account_type_idField = value;
			this.RaisePropertyChanged("tp_account_type_id");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool tp_account_type_idSpecified
	{
		get
		{
			return this.tp_account_type_idFieldSpecified;
		}
		set
		{
			this.tp_account_type_idFieldSpecified = value;
			this.RaisePropertyChanged("tp_account_type_idSpecified");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string account_number
	{
		get
		{
			return this.account_numberField;
		}
		set
		{
			this.account_numberField = value;
			this.RaisePropertyChanged("account_number");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string aggr_account_nickname
	{
		get
		{
			return this.aggr_account_nicknameField;
		}
		set
		{
			this.aggr_account_nicknameField = value;
			this.RaisePropertyChanged("aggr_account_nickname");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string aggr_position
	{
		get
		{
			return this.aggr_positionField;
		}
		set
		{
			this.aggr_positionField = value;
			this.RaisePropertyChanged("aggr_position");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string balance_amount
	{
		get
		{
			return this.balance_amountField;
		}
		set
		{
			this.balance_amountField = value;
			this.RaisePropertyChanged("balance_amount");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string data_indicator
	{
		get
		{
			return this.data_indicatorField;
		}
		set
		{
			this.data_indicatorField = value;
			this.RaisePropertyChanged("data_indicator");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string brokerid
	{
		get
		{
			return this.brokeridField;
		}
		set
		{
			this.brokeridField = value;
			this.RaisePropertyChanged("brokerid");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public CCDiscoverAccountsInteractiveResponseAccountDetail detail
	{
		get
		{
			return this.detailField;
		}
		set
		{
			this.detailField = value;
			this.RaisePropertyChanged("detail");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	[System.Xml.Serialization.XmlArrayItemAttribute("key", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
	public CCDiscoverAccountsInteractiveResponseAccountKey[] keys
	{
		get
		{
			return this.keysField;
		}
		set
		{
			this.keysField = value;
			this.RaisePropertyChanged("keys");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	[System.Xml.Serialization.XmlArrayItemAttribute("nvp", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
	public CCDiscoverAccountsInteractiveResponseAccountNvp[] extra
	{
		get
		{
			return this.extraField;
		}
		set
		{
			this.extraField = value;
			this.RaisePropertyChanged("extra");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	[System.Xml.Serialization.XmlArrayItemAttribute("question", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
	public CCDiscoverAccountsInteractiveResponseAccountQuestion[] questions
	{
		get
		{
			return this.questionsField;
		}
		set
		{
			this.questionsField = value;
			this.RaisePropertyChanged("questions");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	[System.ComponentModel.DefaultValueAttribute(MatchResult.F)]
	public MatchResult qfx_enabled
	{
		get
		{
			return this.qfx_enabledField;
		}
		set
		{
			this.qfx_enabledField = value;
			this.RaisePropertyChanged("qfx_enabled");
		}
	}

	public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

	protected void RaisePropertyChanged(string propertyName)
	{
		System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
		if ((propertyChanged != null))
		{
			propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}
}
