/*
 * A user control that edits one DateTime through two pickers inside a titled Krypton group box:
 * the date picker supplies the calendar day and the time picker, shown as an up-down time field,
 * supplies the time of day. DateTimeValue merges the two pickers on read and splits a value across
 * them on write, and Title reads and writes the group box heading.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Models;
using ComponentFactory.Krypton.Toolkit;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public class DateTimeControl : UserControl
	{
		#region Необходимый код конструктора
		private System.ComponentModel.IContainer components;
		private KryptonPanel kryptonPanel1;
        private KryptonGroupBox groupBox;
        private KryptonLabel timeLabel;
        private KryptonLabel dateLabel;
        private DateTimePicker datePicker;
        private DateTimePicker timePicker;

		public DateTimeControl()
		{
			// Требуется для поддержки конструктора форм Windows
			InitializeComponent();
		}
		#endregion

        public DateTime DateTimeValue
        {
            get
            {
                // Only the day of the date picker and only the time of day of the time picker are
                // used, so a date picker on day D and a time picker at 14:30 give D at 14:30,
                // whatever time the date picker holds.
                return this.datePicker.Value.Date + this.timePicker.Value.TimeOfDay;
            }
            set
            {
                // The date picker is given midnight of the day, and the time picker gets the full
                // value, of which the getter reads back only the time of day.
                this.datePicker.Value = value.Date;
                this.timePicker.Value = value;
            }
        }

        public string Title
        {
            get
            {
                return this.groupBox.Values.Heading;
            }
            set
            {
                this.groupBox.Values.Heading = value;
            }
        }

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposal of the designer container happens only on an explicit dispose, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Код, автоматически созданный конструктором компонентов
		/// <summary> 
		/// Требуемый метод для поддержки конструктора - не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.groupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
			this.timePicker = new System.Windows.Forms.DateTimePicker();
			this.datePicker = new System.Windows.Forms.DateTimePicker();
			this.timeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.dateLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.Panel.SuspendLayout();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// kryptonPanel1
			// 
			this.kryptonPanel1.Controls.Add(this.groupBox);
			this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.kryptonPanel1.Size = new System.Drawing.Size(257, 106);
			this.kryptonPanel1.TabIndex = 0;
			// 
			// groupBox
			// 
			this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.Name = "groupBox";
			this.groupBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// groupBox.Panel
			// 
			this.groupBox.Panel.Controls.Add(this.timePicker);
			this.groupBox.Panel.Controls.Add(this.datePicker);
			this.groupBox.Panel.Controls.Add(this.timeLabel);
			this.groupBox.Panel.Controls.Add(this.dateLabel);
			this.groupBox.Size = new System.Drawing.Size(257, 106);
			this.groupBox.TabIndex = 0;
			this.groupBox.Text = "Выбор даты и времени";
			this.groupBox.Values.Heading = "Выбор даты и времени";
			// 
			// timePicker
			// 
			this.timePicker.CustomFormat = "";
			this.timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.timePicker.Location = new System.Drawing.Point(72, 38);
			this.timePicker.Name = "timePicker";
			this.timePicker.ShowUpDown = true;
			this.timePicker.Size = new System.Drawing.Size(74, 20);
			this.timePicker.TabIndex = 7;
			// 
			// datePicker
			// 
			this.datePicker.CustomFormat = "";
			this.datePicker.Location = new System.Drawing.Point(72, 12);
			this.datePicker.Name = "datePicker";
			this.datePicker.Size = new System.Drawing.Size(131, 20);
			this.datePicker.TabIndex = 5;
			// 
			// timeLabel
			// 
			this.timeLabel.Location = new System.Drawing.Point(17, 36);
			this.timeLabel.Name = "timeLabel";
			this.timeLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.timeLabel.Size = new System.Drawing.Size(49, 22);
			this.timeLabel.TabIndex = 1;
			this.timeLabel.Values.Text = "Время:";
			// 
			// dateLabel
			// 
			this.dateLabel.Location = new System.Drawing.Point(27, 10);
			this.dateLabel.Name = "dateLabel";
			this.dateLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.dateLabel.Size = new System.Drawing.Size(39, 22);
			this.dateLabel.TabIndex = 1;
			this.dateLabel.Values.Text = "Дата:";
			// 
			// DateTimeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.kryptonPanel1);
			this.Name = "DateTimeControl";
			this.Size = new System.Drawing.Size(257, 106);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			this.groupBox.Panel.ResumeLayout(false);
			this.groupBox.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

    }
}
