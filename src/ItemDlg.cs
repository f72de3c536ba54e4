/*
 * Limits what can be typed into an item-name input dialog. The maximum length depends on the
 * device support type: 32 characters for HPSP2V1 and 64 for the others. The constructor sets this
 * length, and attachedHandlers may set it again. A TextChanged handler then removes characters
 * that fall outside the allowed range.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SELLELOR.Applications.FrontPanelTemplate;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using SELLELOR.Applications.MainDialog.Application;


namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    /// <summary>
    /// Display a dialog to change the item name
    /// </summary>
    public class ItemDlg : InputDlg
    {
        /// <summary>
        ///     Indicates the index of the control that enters the item name
        /// </summary>
        public static int INDEX_ITEM = 1;

        /// <summary>
        ///     Length definition of item name
        /// </summary>
        private const int MAX_LENGTH_ITEM_NAME_HP = 64;
        private const int MAX_LENGTH_ITEM_NAME_SE = 32;

        public DeviceSettingsValue DeviceSetting { get; set; }

        public ItemDlg(DeviceSettingsValue deviceSettings)
        {
            DeviceSetting = deviceSettings;

            // For example, HPSP2V1 gets 32 and HP or any other type gets 64; a null deviceSettings
            // is not guarded here.
            if (DeviceSetting.SupportType == DeviceSettingsValue.SUPPORT_TYPE.HPSP2V1)
            {
                textBoxValue.MaxLength = MAX_LENGTH_ITEM_NAME_SE;
            }
            else
            {
                textBoxValue.MaxLength = MAX_LENGTH_ITEM_NAME_HP;
            }
        }

        /// <summary>
        /// Associate event handler with control
        /// </summary>
        public override void attachedHandlers()
        {
            // Runs only for HP or HPSP2V1 and only when DeviceSetting is set; any other type keeps
            // the length the constructor chose.
            setDeviceDependentControls();
            textBoxValue.TextChanged += new EventHandler(textBoxValue_TextChanged);
        }

        private void setDeviceDependentControls()
        {
            if (DeviceSetting != null)
            {
                if (DeviceSetting.SupportType == DeviceSettingsValue.SUPPORT_TYPE.HP)
                {
                    textBoxValue.MaxLength = MAX_LENGTH_ITEM_NAME_HP;
                }
                else if (DeviceSetting.SupportType == DeviceSettingsValue.SUPPORT_TYPE.HPSP2V1)
                {
                    textBoxValue.MaxLength = MAX_LENGTH_ITEM_NAME_SE;
                }
            }
        }

        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                // The pattern accepts U+0001 through U+FFFF, so only U+0000 characters fail the
                // test. Each one is removed and the caret is placed where it was.
                Regex regex = new Regex(@"^[\u0001-\uFFFF]*$");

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
        /// Applies the designer resources stored under "$this" to the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemDlg));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ItemDlg";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
