/*
 * Shows a modal dialog for adding or editing one entry made of a type (one of four), a title and
 * an instruction text. The instruction combo holds four fixed entries from resources, followed by
 * up to 16 saved messages kept in an encrypted XML file. That file is decrypted to a plain copy,
 * read or rewritten, and the plain copy is deleted again. Before showing the dialog, the caller
 * sets Mode, Control and InstructionMessage. On OK, the dialog rejects titles already in
 * ControlValuesList and copies the inputs into Title, Type and Instruction; saveComboListData is
 * public so the caller can persist the typed message.
 */
using SELLELOR.Applications.MainDialog;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using SELLELOR.Controller.EncryptFile;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
  public class ControlDlg : Form
  {
    public static ResourceManager resmgr = new ResourceManager("SELLELOR.Applications.FrontPanelTemplate.Resources.StringResources", Assembly.GetExecutingAssembly());
    internal static log4net.ILog logger = log4net.LogManager.GetLogger("SELLELOR.log");
    public enum mode { ADD_CONTROL = 0, EDIT_CONTROL = 1 }
    public enum attrs { TITLE = 0, TYPE = 1, INSTRUCTION = 2, PROPERTY = 3 }
    public enum type { ITEM = 0, COMMENT = 1, NUMBER = 2, DATE = 3 }
    /// <summary>
    /// Titles already in use. The OK handler checks the new title against this list; either the
    /// second constructor or ControlValuesList replaces it.
    /// </summary>
    List<string> lstControlTitles = new List<string>();
    private const string XML_TAG_MESSAGEINFO = "messageInfo";
    private const string XML_TAG_MESSAGE = "message";
    /// <summary>
    /// Cap on saved messages, applied on both write and read. With the four fixed entries the
    /// instruction combo holds at most 20 items, which is the count the load handler tests.
    /// </summary>
    private const int nMAXMESSAGE = 16;
    /// <summary>
    /// Snapshot of the edited row's cells taken at load. ItemChanged and the edit-mode duplicate
    /// check compare against it, and it stays empty when no row is given.
    /// </summary>
    private string controlType = string.Empty;
    private string title = string.Empty;
    private string instruction = string.Empty;
    /// <summary>
    /// Plain XML path. It exists only between a decrypt and the following encrypt or delete.
    /// </summary>
    private string sFileName = AppDomain.CurrentDomain.BaseDirectory + "Data\\FrontPanelTemplate.xml";
     private string sEncFileName = AppDomain.CurrentDomain.BaseDirectory + "Data\\FrontPanelTemplate";

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox comboBoxControlType;
    private System.Windows.Forms.Label labelControlTitle;
    private System.Windows.Forms.TextBox textBoxControlTitle;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox comboBoxInstruction;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.ErrorProvider errorProvider1;

    public DeviceSettingsValue DeviceSetting { get; set; }
    public DataGridViewRow Control { get; set; }
    public mode Mode { get; set; }
    public string Title { get; set; }
    public int Type { get; set; }
    public string Instruction { get; set; }
    public string InstructionMessage
    {
      get
      {
        return instruction;
      }
      set
      {
        instruction = value;
      }
    }
    /// <summary>
    /// False only when type, title and instruction all equal the load snapshot. controlType holds
    /// the cell's text, so it is compared with the index as a string: a cell value of 2 matches
    /// SelectedIndex 2 via "2".
    /// </summary>
    public bool ItemChanged
    {
      get
      {
        bool ret = true;
        if ((controlType == comboBoxControlType.SelectedIndex.ToString()) &&
            (title == textBoxControlTitle.Text) && (instruction == comboBoxInstruction.Text))
        {
          ret = false;
        }
        return ret;
      }
    }

    public List<string> ControlValuesList
    {
      get
      {
        return lstControlTitles;
      }
      set
      {
        lstControlTitles = value;
      }
    }

    /// <summary>
    /// InitializeComponent must run first, because it fills the instruction combo with the four
    /// entries that resetToDefaultValues reads. setDeviceDependentControls then appends saved
    /// messages after them. The designer's error provider is replaced by a CustomErrorProvider
    /// attached to the same container.
    /// </summary>
    public ControlDlg(DeviceSettingsValue deviceSetting)
    {
      InitializeComponent();

      errorProvider1 = new CustomErrorProvider(components);
      errorProvider1.ContainerControl = this;
      this.DeviceSetting = deviceSetting;
      resetToDefaultValues();
      setDeviceDependentControls();
    }

    /// <summary>
    /// Same set-up as the other constructor, then takes the caller's list of titles in use for the
    /// duplicate check.
    /// </summary>
    public ControlDlg(DeviceSettingsValue deviceSetting, List<string> controlsList)
    {
      InitializeComponent();
      errorProvider1.RightToLeft = RightToLeftLayout;

      errorProvider1 = new CustomErrorProvider(components);
      errorProvider1.ContainerControl = this;
      this.DeviceSetting = deviceSetting;
      resetToDefaultValues();
      setDeviceDependentControls();
      lstControlTitles = controlsList;
    }

    /// <summary>
    /// Maps a CONTROL_TYPE value to its localized name. Any value outside the four cases falls back
    /// to the item name, so 7 returns the IDS_ITEM string.
    /// </summary>
    public static string getTypeName(int nCategory)
    {
      switch (nCategory)
      {
        case (int)SELLELOR.Data.DeviceInfoData.ValueObject.ControlValue.CONTROL_TYPE.ITEM:
          {
            return resmgr.GetString("IDS_ITEM");
          }
        case (int)SELLELOR.Data.DeviceInfoData.ValueObject.ControlValue.CONTROL_TYPE.COMMENT:
          {
            return resmgr.GetString("IDS_COMMENT");
          }
        case (int)SELLELOR.Data.DeviceInfoData.ValueObject.ControlValue.CONTROL_TYPE.NUMBER:
          {
            return resmgr.GetString("IDS_NUMBER");
          }
        case (int)SELLELOR.Data.DeviceInfoData.ValueObject.ControlValue.CONTROL_TYPE.DATE:
          {
            return resmgr.GetString("IDS_DATE");
          }
        default:
          {
            return resmgr.GetString("IDS_ITEM");
          }
      }
    }

    /// <summary>
    /// Rebuilds the instruction combo from its first four items, dropping anything after them. It
    /// expects at least four items, which InitializeComponent supplies.
    /// </summary>
    private void resetToDefaultValues()
    {
      List<string> listTmp = new List<string>();
      for (int i = 0; i < 4; i++)
      {
        listTmp.Add(comboBoxInstruction.Items[i].ToString());
      }
      comboBoxInstruction.Items.Clear();
      foreach (string s in listTmp)
      {
        comboBoxInstruction.Items.Add(s);
      }
    }

    /// <summary>
    /// Sets the caption before Resize_Dialog, because that method measures this.Text. Cells 1 to 3
    /// of the row hold type, title and instruction. Selecting the type also selects the fixed
    /// instruction at that index through SelectedIndexChanged, which the InstructionMessage
    /// assignment then overwrites. In add mode with a row, the title box stays empty.
    /// </summary>
    private void WorkflowControlDlg_Load(object sender, EventArgs e)
    {
      int i = 0;
      this.Text = (this.Mode == mode.ADD_CONTROL ? resmgr.GetString("IDS_ADD_CONTROL_TITLE") : resmgr.GetString("IDS_EDIT_CONTROL_TITLE"));
      Resize_Dialog();
      errorProvider1.SetError(labelControlTitle, "");
      if (this.Control != null)
      {
        controlType = Control.Cells[1].Value.ToString();
        title = Control.Cells[2].Value.ToString();
        instruction = Control.Cells[3].Value.ToString();
        i = Convert.ToInt32(Control.Cells[1].Value);
        comboBoxControlType.SelectedIndex = i;

        if (this.Mode == mode.EDIT_CONTROL)
        {
          textBoxControlTitle.Text = Control.Cells[2].Value.ToString();
        }

        comboBoxInstruction.Text = InstructionMessage;
      }
      else
      {
        // Without a row, both combos start at index 0.
        comboBoxControlType.SelectedIndex = comboBoxInstruction.SelectedIndex = i;
      }
      comboBoxControlType.Select();
      // The handlers are called directly so the OK button's enabled state matches the initial
      // texts.
      textBoxControlTitle_TextChanged(sender, e);
      comboBoxInstruction_TextChanged(sender, e);
      // 20 items means four fixed plus 16 saved, a full list. DropDownList then limits the
      // instruction to the listed entries; otherwise free typing is allowed.
      if (comboBoxInstruction.Items.Count >= 20)
      {
        this.comboBoxInstruction.DropDownStyle = ComboBoxStyle.DropDownList;
      }
      else
      {
        this.comboBoxInstruction.DropDownStyle = ComboBoxStyle.DropDown;
      }

    }

    /// <summary>
    /// Saved messages are loaded only when decryption succeeds and the plain file exists. MaxLength
    /// is 64 for 12-character devices and 32 for 16-character devices; other support types keep the
    /// designer value.
    /// </summary>
    private void setDeviceDependentControls()
    {
      // The messages are kept encrypted; the plain copy exists only while it is read.
      if (new EncryptFile().DecryptDataFile(sEncFileName, sFileName) && checkFileExist(sFileName))
      {
        updateComboMessage();
        File.Delete(sFileName);
      }
      if (this.DeviceSetting != null)
      {
        /////////////////////////////////
        // 制御の最大文字数 <-- デバイスの最大文字数
        if (this.DeviceSetting.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SUPPORT_12CHAR_DEVICE)
        {
          comboBoxInstruction.MaxLength = 64;
        }
        else if (this.DeviceSetting.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SUPPORT_16CHAR_DEVICE)
        {
          comboBoxInstruction.MaxLength = 32;
        }
      }
    }

    /// <summary>
    /// Copies the current inputs into the public properties read by the caller after OK.
    /// </summary>
    private void setControlValuesToProperties()
    {
      this.Title = textBoxControlTitle.Text;
      this.Type = comboBoxControlType.SelectedIndex;
      this.Instruction = comboBoxInstruction.Text;
    }

    /// <summary>
    /// In edit mode a title counts as a duplicate only if it was changed and the new text is in the
    /// list, so keeping one's own title is accepted. In add mode any match counts. List.Contains
    /// compares exactly: editing "A" to "B" fails when "B" is listed.
    /// </summary>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      bool bDuplicateTitle = false;
      if ((this.Mode == mode.EDIT_CONTROL) && !title.Equals(textBoxControlTitle.Text) &&
          (ControlValuesList.Contains(textBoxControlTitle.Text)))
      {
        bDuplicateTitle = true;
      }

      if ((this.Mode == mode.ADD_CONTROL) && (ControlValuesList.Contains(textBoxControlTitle.Text)))
      {
        bDuplicateTitle = true;
      }

      if (bDuplicateTitle)
      {
        errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        errorProvider1.SetError(labelControlTitle, FrontPanelTemplateDlg.resmgr.GetString("exc_list_ovewrite"));
        // buttonOK has no DialogResult of its own (under Mono it would close the dialog before this
        // handler runs); None keeps the dialog open on a duplicate.
        this.DialogResult = DialogResult.None;
      }
      else
      {
        errorProvider1.SetError(labelControlTitle, "");
        setControlValuesToProperties();
        this.DialogResult = DialogResult.OK;
      }
    }

    /// <summary>
    /// A failed decryption is logged and the method carries on. If no plain file results, an empty
    /// one is created and the saved entries now in the combo are not carried over. Otherwise items
    /// from index 4 onward are collected, and the typed text is appended if it is non-empty and
    /// new. The file is rewritten, the combo reloaded, and the file re-encrypted. Entries removed
    /// with the Delete key are left out, so this is where such removals are persisted.
    /// </summary>
    public void saveComboListData()
    {
      logger.Debug("WorkflowControlDlg : saveComboListData() was called...");
      List<string> listTmp = new List<string>();

      XmlTextWriter writer = null;
       EncryptFile encryptFile = new EncryptFile();
      try
      {
         if (!encryptFile.DecryptDataFile(sEncFileName,
                 sFileName))
         {
             logger.Error(
             "WorkflowControlDlg saveComboListData(): failed DecryptDataFile():");
         }
        if (!checkFileExist(sFileName))
        {
          FileStream fs = File.Create(sFileName);
          fs.Close();
        }
        else
        {
          for (int i = 4; i < comboBoxInstruction.Items.Count; i++)
          {
            listTmp.Add(comboBoxInstruction.Items[i].ToString());
          }
        }
        // The typed text is kept because updateComboMessage rebuilds the items.
        string strTmp = comboBoxInstruction.Text;
        if (comboBoxInstruction.Text != "")
        {
          if (!comboBoxInstruction.Items.Contains(comboBoxInstruction.Text) &&
              !listTmp.Contains(comboBoxInstruction.Text))
          {
            // Evicts the oldest entry. With 16 saved and a new "X", the first is dropped and "X"
            // goes last.
            if (listTmp.Count >= nMAXMESSAGE)
              listTmp.RemoveAt(0);
            listTmp.Add(comboBoxInstruction.Text);
          }
        }

        writer = new XmlTextWriter(sFileName, Encoding.UTF8);
        writer.Formatting = Formatting.Indented;
        writer.WriteStartDocument();
        writer.WriteStartElement(XML_TAG_MESSAGEINFO);
       // 行数
        int nCnt = 0;
        foreach (string str in listTmp)
        {
          // This guard repeats the cap for a list that was already at 16 when read.
          if (nCnt >= nMAXMESSAGE)
            break;
          writer.WriteElementString(XML_TAG_MESSAGE, str);
          nCnt++;
        }
        writer.WriteEndElement();
        writer.WriteEndDocument();
        writer.Close();

        updateComboMessage();
        comboBoxInstruction.Text = strTmp;
      }
      catch (Exception ex)
      {
        logger.Error("WorkflowControlDlg : saveComboListData(): ex = " + ex.Message);
        MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      finally
      {
        if (null != writer)
        {
          writer.Close();
        }
        // The plain file is deleted only if encryption reports success; otherwise the plain copy
        // stays on disk.
        if (File.Exists(sFileName))
        {
          if (encryptFile.EncryptDataFile(sEncFileName,
                  sFileName))
          {
            File.Delete(sFileName);
          }
        }
      }
    }

    /// <summary>
    /// Collects the text of every "message" element at any depth of sFileName. The XmlResolver is
    /// null, so no external resources are fetched. On an error it logs, shows a message and returns
    /// the entries read so far, never null.
    /// </summary>
    private List<string> readComboListData()
    {
      logger.Debug("WorkflowControlDlg : readComboListData() was called...");
      List<string> listTmp = new List<string>();
      XmlTextReader reader = null;
      try
      {
        reader = new XmlTextReader(sFileName);
        reader.XmlResolver = null;
        while (reader.Read())
        {
          if (reader.NodeType == XmlNodeType.Element)
          {
            string xmlName = reader.LocalName;
            /////////////////////////////////////////////////////////
            // 制御文字列
            if (xmlName == XML_TAG_MESSAGE)
            {
              listTmp.Add(reader.ReadString());
            }
          }
        }
        if (null != reader)
        {
          reader.Close();
        }
      }
      catch (Exception ex)
      {
        logger.Error("WorkflowControlDlg : readComboListData(): ex = " + ex.Message);
        if (null != reader)
        {
          reader.Close();
        }
        MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      return listTmp;
    }

    /// <summary>
    /// Removes every item after the fourth and appends up to 16 entries read from the plain file.
    /// The caller must have decrypted the file first.
    /// </summary>
    private void updateComboMessage()
    {
      List<string> listTmp = readComboListData();
      // The count is fixed before the loop and index 4 is removed each pass: with 7 items, i runs
      // 4 to 6 and three items go.
      for (int sizeCombo = comboBoxInstruction.Items.Count, i = 4; i < sizeCombo; i++)
      {
        comboBoxInstruction.Items.RemoveAt(4);
      }
      // 行数チェック
      if (null != listTmp)
      {
        int nCnt = 0;
        foreach (string s in listTmp)
        {
          if (nCnt >= nMAXMESSAGE)
          {
            break;
          }
          comboBoxInstruction.Items.Add(s);
          nCnt++;
        }
      }
    }
    /// <summary>
    /// Returns false both when the file is absent and when the check throws.
    /// </summary>
    private bool checkFileExist(string sFilePath)
    {
      bool bStat = false;
      try
      {
        bStat = File.Exists(sFilePath);
      }
      catch (Exception ex)
      {
        logger.Error("WorkflowControlDlg CheckFileExist(): ex.Message:" + ex.Message);
        return false;
      }
      return bStat;
    }

    /// <summary>
    /// Clears the result properties and the title box for reuse; the combos are left as they are.
    /// </summary>
    public void resetProperties()
    {
      Control = null;
      textBoxControlTitle.Text = Title = "";
      Type = 0;
      Instruction = "";
    }

    /// <summary>
    /// OK is enabled only when title and instruction are both non-blank after Trim. Characters
    /// outside U+0001–U+FFFF are removed, which for UTF-16 chars means U+0000.
    /// </summary>
    private void textBoxControlTitle_TextChanged(object sender, EventArgs e)
    {
      buttonOK.Enabled = ((textBoxControlTitle.Text.Trim().Equals(String.Empty) || comboBoxInstruction.Text.Trim().Equals(String.Empty)) ? false : true);

      if (sender is TextBox)
      {
        Regex regex = new Regex("^[\\u0001-\\uFFFF]*$");
        for (int i = 0; i < ((TextBox)sender).TextLength; i++)
        {
          if (!regex.IsMatch(((TextBox)sender).Text[i].ToString()))
          {
            ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
            ((TextBox)sender).SelectionStart = i;
          }
        }
      }
    }

    /// <summary>
    /// Same rule as the title handler. Since both handlers recompute OK, a change in either field
    /// re-evaluates it.
    /// </summary>
    private void comboBoxInstruction_TextChanged(object sender, EventArgs e)
    {
      buttonOK.Enabled = ((textBoxControlTitle.Text.Trim().Equals(String.Empty) || comboBoxInstruction.Text.Trim().Equals(String.Empty)) ? false : true);

      if (sender is ComboBox)
      {
        Regex regex = new Regex("^[\\u0001-\\uFFFF]*$");
        for (int i = 0; i < ((ComboBox)sender).Text.Length; i++)
        {
          if (!regex.IsMatch(((ComboBox)sender).Text[i].ToString()))
          {
            ((ComboBox)sender).Text = ((ComboBox)sender).Text.Remove(i, 1);
            ((ComboBox)sender).SelectionStart = i;
          }
        }
      }
    }

    /// <summary>
    /// The Delete key on an open list removes the highlighted saved message; the four fixed entries
    /// (index below 4) cannot be removed. Deleting index 4 selects index 3, a fixed entry. Only the
    /// combo changes until saveComboListData runs.
    /// </summary>
    private void comboBoxInstruction_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (comboBoxInstruction.DroppedDown && e.KeyCode == Keys.Delete)
        {
          int selectedIndex = comboBoxInstruction.SelectedIndex;
          if (selectedIndex >= 4)
          {
            comboBoxInstruction.DroppedDown = false;
            comboBoxInstruction.Items.RemoveAt(selectedIndex);
            comboBoxInstruction.SelectedIndex = selectedIndex - 1;
            e.Handled = true;
          }
        }
      }
      catch (Exception ex)
      {
        logger.Error("MainList: comboBox_InstructionMessage_KeyDown : ex = " + ex.Message);
      }
    }

    /// <summary>
    /// The type index picks the fixed instruction at the same position: type 2 selects the third
    /// fixed entry.
    /// </summary>
    private void comboBoxControlType_SelectedIndexChanged(object sender, EventArgs e)
    {
      comboBoxInstruction.SelectedIndex = comboBoxControlType.SelectedIndex;
    }
    #region Function « Help
    private void ControlDlg_HelpButtonClicked(object sender, CancelEventArgs e)
    {
      showHELP();
    }

    private void ControlDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      showHELP();
    }

    /// <summary>
    /// The help path comes from the main dialog's resources; any failure to open help is ignored.
    /// </summary>
    private void showHELP()
    {
      try
      {
        // HELPファイル名を取得する
        string path = AppDomain.CurrentDomain.BaseDirectory + FrontPanelTemplateDlg.resmgr.GetString("help_path");
        
        // HELPファイル表示
        Help.ShowHelp(this, path, HelpNavigator.Topic, "108222.html");
      }
      catch (Exception)
      {
      }
    }
    #endregion

    /// <summary>
    /// In edit mode the instruction text is set again once the form is first shown, overriding text
    /// left by selections made during load.
    /// </summary>
    private void ControlDlg_Shown(object sender, EventArgs e)
    {
      if (this.Mode == mode.EDIT_CONTROL)
      {
        comboBoxInstruction.Text = InstructionMessage;
      }
    }
    /// <summary>
    /// Widens the dialog when the measured caption exceeds the client width minus 150. For example,
    /// with a client width of 300 and a caption width of 180, Width becomes 380, the fields 350, OK
    /// moves to x 204 and Cancel to x 285.
    /// </summary>
    private void Resize_Dialog()
    {
      SizeF  size;
      using (Graphics  graphic = Graphics.FromHwnd(IntPtr.Zero))
      {
        size = graphic.MeasureString(this.Text, SystemFonts.DefaultFont);
      }
      
      // 文字列の幅が、UIの幅相当ものより大きい場合
      if((this.ClientSize.Width - 150) < size.Width  )
      {
        // 文字列の分幅を広げる
        this.Width = (int)size.Width + 200; 
        
        // label5の幅を、ダイアログサイズと同じにする
        label5.Width = this.Width;

        // 各インスタンスの幅を別途指定の場合 は、ここで広げる
        // １行目：インスタンスの横幅
        // ２行目：OKボタン
        // ３行目：Cancelボタン
        comboBoxControlType.Width = this.Width - 30;
        textBoxControlTitle.Width = this.Width - 30;
        comboBoxInstruction.Width = this.Width - 30;
        buttonOK.Location = new Point((this.Width - 176), buttonOK.Location.Y);
        buttonCancel.Location = new Point((this.Width - 95), buttonCancel.Location.Y);
        
      }
    }

    /// <summary>
    /// The components container also owns the error provider created in the constructors.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout; texts and sizes come from resources, and each combo receives four
    /// resource entries. Load, Shown, help and field handlers are wired here. Cancel closes with
    /// DialogResult.Cancel, while OK relies on its click handler.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlDlg));
      this.label1 = new System.Windows.Forms.Label();
      this.comboBoxControlType = new System.Windows.Forms.ComboBox();
      this.labelControlTitle = new System.Windows.Forms.Label();
      this.textBoxControlTitle = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.comboBoxInstruction = new System.Windows.Forms.ComboBox();
      this.label5 = new System.Windows.Forms.Label();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // comboBoxControlType
      // 
      this.comboBoxControlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxControlType.FormattingEnabled = true;
      this.comboBoxControlType.Items.AddRange(new object[] {
            resources.GetString("comboBoxControlType.Items"),
            resources.GetString("comboBoxControlType.Items1"),
            resources.GetString("comboBoxControlType.Items2"),
            resources.GetString("comboBoxControlType.Items3")});
      resources.ApplyResources(this.comboBoxControlType, "comboBoxControlType");
      this.comboBoxControlType.Name = "comboBoxControlType";
      this.comboBoxControlType.SelectedIndexChanged += new System.EventHandler(this.comboBoxControlType_SelectedIndexChanged);
      // 
      // labelControlTitle
      // 
      resources.ApplyResources(this.labelControlTitle, "labelControlTitle");
      this.labelControlTitle.Name = "labelControlTitle";
      // 
      // textBoxControlTitle
      // 
      resources.ApplyResources(this.textBoxControlTitle, "textBoxControlTitle");
      this.textBoxControlTitle.Name = "textBoxControlTitle";
      this.textBoxControlTitle.TextChanged += new System.EventHandler(this.textBoxControlTitle_TextChanged);
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // comboBoxInstruction
      // 
      this.comboBoxInstruction.FormattingEnabled = true;
      this.comboBoxInstruction.Items.AddRange(new object[] {
            resources.GetString("comboBoxInstruction.Items"),
            resources.GetString("comboBoxInstruction.Items1"),
            resources.GetString("comboBoxInstruction.Items2"),
            resources.GetString("comboBoxInstruction.Items3")});
      resources.ApplyResources(this.comboBoxInstruction, "comboBoxInstruction");
      this.comboBoxInstruction.Name = "comboBoxInstruction";
      this.comboBoxInstruction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxInstruction_KeyDown);
      this.comboBoxInstruction.TextChanged += new System.EventHandler(this.comboBoxInstruction_TextChanged);
      // 
      // label5
      // 
      this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // errorProvider1
      // 
      this.errorProvider1.ContainerControl = this;
      // 
      // ControlDlg
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.comboBoxInstruction);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.textBoxControlTitle);
      this.Controls.Add(this.labelControlTitle);
      this.Controls.Add(this.comboBoxControlType);
      this.Controls.Add(this.label1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ControlDlg";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Load += new System.EventHandler(this.WorkflowControlDlg_Load);
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ControlDlg_HelpButtonClicked);
      this.Shown += new System.EventHandler(this.ControlDlg_Shown);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ControlDlg_HelpRequested);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    
  }
}
