/*
 * Shows one named value for editing in a text box or a date picker, picked by a type string, and
 * checks it when OK is clicked. Set fills the label and editor and sets m_Type; btOk_Click reads
 * m_Type to parse the input and store Result. Call Set before showing the dialog, or m_Type stays
 * at its default, Int.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	/// <summary>
	/// Dialog that edits one typed setting value. Set(DataRow) needs Name, Value and Type columns.
	/// </summary>
	public class CustomInputForm : Form
	{
		/// <summary>
		/// Picks both which editor is visible and which parse rule btOk_Click applies.
		/// </summary>
		private enum DataType
		{
			Int
			,
			Float
			,
			String
			,
			DateTime
		}

		protected DataTable Table;
		DataType m_Type;
		string m_Result;

		private System.ComponentModel.IContainer components;
		private Button btOk;
		private Button btCancel;
		private Label label;
		private TextBox textBox;
		private DateTimePicker dateTimePicker;

		/// <summary>
		/// Cancel leaves this unchanged, so it stays null unless an earlier OK passed its check.
		/// </summary>
		public string Result { get { return m_Result; } }

		public CustomInputForm()
		{
			InitializeComponent();
		}

		public void Set( DataRow row )
		{
			// DBNull.ToString gives an empty string, so a null Value shows as empty text.
			Set( Properties.Resources.CustomInputForm_Title, row[ "Name" ].ToString(), row[ "Value" ].ToString(), row[ "Type" ].ToString() );
		}

		public void Set( string title, string name, string value, string type )
		{
			Text = title;
			label.Text = name;
			textBox.Text = value;

			// An unmatched type keeps the previous m_Type and the previous control visibility.
			// PASSWORD is edited as String with masked input.
			if( type == "INT" )
			{
				m_Type = DataType.Int;
				textBox.Visible = true;
				dateTimePicker.Visible = false;
			}
			else if( type == "FLOAT" )
			{
				m_Type = DataType.Float;
				textBox.Visible = true;
				dateTimePicker.Visible = false;
			}
			else if( type == "STRING" )
			{
				m_Type = DataType.String;
				textBox.Visible = true;
				dateTimePicker.Visible = false;
			}
			else if( type == "PASSWORD" )
			{
				m_Type = DataType.String;
				textBox.Visible = true;
				textBox.PasswordChar = '*';
				dateTimePicker.Visible = false;
			}
			else if( type == "DATETIME" )
			{
				m_Type = DataType.DateTime;
				textBox.Visible = false;
				dateTimePicker.Visible = true;
				// An unparsable value leaves the picker at its current date.
				try
				{
					dateTimePicker.Value = DateTime.Parse( value );
				}
				catch { }
			}
		}

		private void btOk_Click(object sender, EventArgs e)
		{
			switch( m_Type )
			{
				case DataType.Int:
					try
					{
						// The typed text itself is stored once it parses as an int.
						int.Parse( textBox.Text );
						m_Result = textBox.Text;
					}
					catch
					{
						MessageBox.Show( Properties.Resources.CustomInputForm_NeedIntegerNumber );
						// Clearing the OK result that the button assigned keeps the dialog open so
						// the user can correct the text.
						DialogResult = DialogResult.None;
					}
					break;
				case DataType.Float:
					try
					{
						// The Tools round trip is stored, not the typed text.
						m_Result = Tools.FtoS( Tools.OtoF( textBox.Text ) );
					}
					catch
					{
						MessageBox.Show( Properties.Resources.CustomInputForm_NeedIntegerOrDecimalNumber );
						DialogResult = DialogResult.None;
					}
					break;
				case DataType.String:
					m_Result = textBox.Text;
					break;
				case DataType.DateTime:
					// Formatted with the current culture.
					m_Result = dateTimePicker.Value.ToString();
					break;
			}
		}

		#region Windows Form Designer generated code

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Because AcceptButton is btOk, pressing Enter runs the same checks in btOk_Click.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager( typeof( CustomInputForm ) );
			btOk = new Button();
			btCancel = new Button();
			label = new Label();
			textBox = new TextBox();
			dateTimePicker = new DateTimePicker();
			SuspendLayout();

			resources.ApplyResources( btOk, "btOk" );
			btOk.DialogResult = DialogResult.OK;
			btOk.Name = "btOk";
			btOk.UseVisualStyleBackColor = true;
			btOk.Click += new EventHandler( btOk_Click );

			resources.ApplyResources( btCancel, "btCancel" );
			btCancel.DialogResult = DialogResult.Cancel;
			btCancel.Name = "btCancel";
			btCancel.UseVisualStyleBackColor = true;

			resources.ApplyResources( label, "label" );
			label.Name = "label";

			resources.ApplyResources( textBox, "textBox" );
			textBox.Name = "textBox";

			resources.ApplyResources( dateTimePicker, "dateTimePicker" );
			dateTimePicker.Format = DateTimePickerFormat.Custom;
			dateTimePicker.Name = "dateTimePicker";

			AcceptButton = btOk;
			resources.ApplyResources( this, "$this" );
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add( dateTimePicker );
			Controls.Add( textBox );
			Controls.Add( label );
			Controls.Add( btCancel );
			Controls.Add( btOk );
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "CustomInputForm";
			ResumeLayout( false );
			PerformLayout();
		}

		#endregion
	}
}
