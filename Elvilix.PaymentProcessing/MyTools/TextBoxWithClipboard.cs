/*
 * Text box that pastes clipboard text with each CRLF turned into a semicolon; other messages go to
 * the base handler.
 */
using System;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MyTools
{
	public class TextBoxWithClipboard : TextBox
	{
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 0x0302/* 0x0302 -> WM_PASTE */ && Clipboard.ContainsText())
			{
				this.SelectedText = Clipboard.GetText().Replace("\r\n", ";");
			}
			else
			{
				base.WndProc(ref m);
			}
		}
	}
}
