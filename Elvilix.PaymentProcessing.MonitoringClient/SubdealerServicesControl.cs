/*
 * Loads and saves a subdealer's terminal count through the remote bridge. UpdateTable and the OK
 * button set transactionType and call RunTransaction. DoTransaction makes the matching remote
 * call, and CompleteTransaction then fills the text box or raises OK. The shared transactionType
 * field carries the chosen case from one step to the other. Cancel raises its event without any
 * remote call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using XPTable.Models;
using XPTable.Editors;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
  public partial class SubdealerServicesControl : AsyncTransactionControl
  {
    /// <summary>
    /// Chooses which remote call DoTransaction makes and how CompleteTransaction handles its
    /// result.
    /// </summary>
    private enum TransactionType : int {TableUpdate, Save };

    public bool AdditionMode = false;
    /// <summary>
    /// Written by DoTransaction on a table update and read by CompleteTransaction.
    /// </summary>
    DataTable tableCache;
    TransactionType transactionType;
    int subdealerID;

    public event EventHandler OK, Cancel;
    #region Properties
    public int SubdealerID
    {
      get { return subdealerID; }
      set { subdealerID = value; }
    }
    #endregion

    #region Public methods
    public void UpdateTable()
    {
      transactionType = TransactionType.TableUpdate;
      RunTransaction();
    }
    #endregion

    #region Constructor
    public SubdealerServicesControl()
    {
      InitializeComponent();
    }
    #endregion

    protected override Control GagParent
    {
      get { return this; }
    }

    #region Methods and handlers
    protected override void DoTransaction()
    {
      base.DoTransaction();

      switch (transactionType)
      {
        case TransactionType.TableUpdate:
        {
          string data = RemoteServiceProvider.Bridge.GetSubdealerServices(RemoteServiceProvider.ClientId, subdealerID);
          tableCache = Tools.DataTableFromString(data);
          break;
        }

        case TransactionType.Save:
        {
          SubdealerServicesParams val = new SubdealerServicesParams();
          val.SubdealerId = subdealerID;
          // Parse throws on empty or non-numeric text such as "12a", so the remote update is then
          // never sent.
          val.TerminalCount = Int32.Parse(terminalsCountTextBox.Text);
          RemoteServiceProvider.Bridge.UpdateSubdealerServices(RemoteServiceProvider.ClientId, val);
          break;
        }

        default: throw new NotImplementedException();
      }
    }

    protected override void CompleteTransaction(bool successFlag)
    {
      base.CompleteTransaction(successFlag);
      switch (transactionType)
      {
        case TransactionType.TableUpdate:
        {
          // On failure tableCache may be unset or stale, so the text box is left unchanged.
          if (!successFlag) break;
          // Exactly one row is expected; zero or several rows show "0" instead.
          if (tableCache.Rows.Count == 1)
            terminalsCountTextBox.Text = tableCache.Rows[0]["TerminalCount"].ToString();
          else
            terminalsCountTextBox.Text = "0";
          break;
        }

        case TransactionType.Save:
        {
          // OK is raised only after a successful save, and nothing is raised on failure.
          if (successFlag && OK != null) OK(this, new EventArgs());
          break;
        }

        default: throw new NotImplementedException();
      }
    }

    private void okButton_Click(object sender, EventArgs e)
    {
      transactionType = TransactionType.Save;
      RunTransaction();
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
      if (Cancel != null) Cancel(this, new EventArgs());
    }

    public void SetCaptions()
    {
      AlignLabels(InterfaceSettings.LabelOffset);
    }

    void AlignLabels(int offset)
    {
      foreach (Object c in mainGroupBox.Controls)
        if (c is KryptonLabel)
        {
          KryptonLabel l = (KryptonLabel)c;
          // Puts each label's right edge offset pixels left of the text box; with the box at
          // X=200, offset 5 and label width 80, the label moves to X=115.
          l.Location = new Point(terminalsCountTextBox.Location.X - offset - l.Size.Width, l.Location.Y);
        }
    }
  }
  #endregion
}
