using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmImmoVlanBeSetting
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Tab1 = new Sunny.UI.UITabControl { Name = "Tab1", Dock = DockStyle.Fill };
            TabOptions = new TabPage { Name = "TabOptions", AutoScroll = true };
            TabFilters = new TabPage { Name = "TabFilters" };
            LblLogin = new Sunny.UI.UILabel { Name = "LblLogin" };
            LblUsername = new Sunny.UI.UILabel { Name = "LblUsername" };
            Username = new Sunny.UI.UITextBox { Name = "Username", Width = 220 };
            LblPassword = new Sunny.UI.UILabel { Name = "LblPassword" };
            Password = new Sunny.UI.UITextBox { Name = "Password", Width = 220, UseSystemPasswordChar = true };
            LblOptions = new Sunny.UI.UILabel { Name = "LblOptions" };
            IsSaveOnlyHasPhone = new Sunny.UI.UICheckBox { Name = "IsSaveOnlyHasPhone" };
            LblPhoneFormat = new Sunny.UI.UILabel { Name = "LblPhoneFormat", Text = "Phone format" };
            PhoneFormat = new Sunny.UI.UIComboBox { Name = "PhoneFormat", Width = 220, DropDownStyle = ComboBoxStyle.DropDownList };
            LblFilterPhoneInitial = new Sunny.UI.UILabel { Name = "LblFilterPhoneInitial", Text = "Phone initials" };
            FilterPhoneInitial = new Sunny.UI.UITextBox { Name = "FilterPhoneInitial", Width = 220 };
            FilterPhoneInitialInfo = new Sunny.UI.UILabel { Name = "FilterPhoneInitialInfo" };
            LblInterval = new Sunny.UI.UILabel { Name = "LblInterval" };
            LblIntervalList = new Sunny.UI.UILabel { Name = "LblIntervalList" };
            IntervalListMin = new Sunny.UI.UITextBox { Name = "IntervalListMin", Width = 50 };
            LblDash1 = new Sunny.UI.UILabel { Name = "LblDash1", Text = "-" };
            IntervalListMax = new Sunny.UI.UITextBox { Name = "IntervalListMax", Width = 50 };
            LblSecond1 = new Sunny.UI.UILabel { Name = "LblSecond1" };
            LblIntervalNextPage = new Sunny.UI.UILabel { Name = "LblIntervalNextPage" };
            IntervalNextPageMin = new Sunny.UI.UITextBox { Name = "IntervalNextPageMin", Width = 50 };
            LblDash2 = new Sunny.UI.UILabel { Name = "LblDash2", Text = "-" };
            IntervalNextPageMax = new Sunny.UI.UITextBox { Name = "IntervalNextPageMax", Width = 50 };
            LblSecond2 = new Sunny.UI.UILabel { Name = "LblSecond2" };
            LblIntervalDetail = new Sunny.UI.UILabel { Name = "LblIntervalDetail" };
            IntervalDetailMin = new Sunny.UI.UITextBox { Name = "IntervalDetailMin", Width = 50 };
            LblDash3 = new Sunny.UI.UILabel { Name = "LblDash3", Text = "-" };
            IntervalDetailMax = new Sunny.UI.UITextBox { Name = "IntervalDetailMax", Width = 50 };
            LblSecond3 = new Sunny.UI.UILabel { Name = "LblSecond3" };
            BtnReset = new Sunny.UI.UISymbolButton { Name = "BtnReset" };
            LblFilterUrls = new Sunny.UI.UILabel { Name = "LblFilterUrls", Dock = DockStyle.Top };
            FilterUrls = new Sunny.UI.UITextBox { Name = "FilterUrls", Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
            PhoneFormat.Items.AddRange(new object[] { "International (+32)", "National (0)" });

            var options = new TableLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, ColumnCount = 5 };
            AddRow(options, LblLogin);
            AddRow(options, LblUsername, Username);
            AddRow(options, LblPassword, Password);
            AddRow(options, LblOptions);
            AddRow(options, IsSaveOnlyHasPhone);
            AddRow(options, LblPhoneFormat, PhoneFormat);
            AddRow(options, LblFilterPhoneInitial, FilterPhoneInitial);
            AddRow(options, new Label(), FilterPhoneInitialInfo);
            AddRow(options, LblInterval);
            AddRow(options, LblIntervalList, IntervalListMin, LblDash1, IntervalListMax, LblSecond1);
            AddRow(options, LblIntervalNextPage, IntervalNextPageMin, LblDash2, IntervalNextPageMax, LblSecond2);
            AddRow(options, LblIntervalDetail, IntervalDetailMin, LblDash3, IntervalDetailMax, LblSecond3);
            AddRow(options, BtnReset);
            TabOptions.Controls.Add(options);
            TabFilters.Controls.AddRange(new Control[] { FilterUrls, LblFilterUrls });
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            Controls.Add(Tab1);
            Tab1.BringToFront();

            Load += FrmImmoVlanBeSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;

            ClientSize = new System.Drawing.Size(520, 480);
            Name = "FrmImmoVlanBeSetting";
        }

        /// <summary>Puts the cells in the table's next row, the last one spanning the columns left.</summary>
        private static void AddRow(TableLayoutPanel table, params Control[] cells)
        {
            for (int i = 0; i < cells.Length; i++)
                table.Controls.Add(cells[i], i, table.RowCount);
            table.SetColumnSpan(cells[cells.Length - 1], table.ColumnCount - cells.Length + 1);
            table.RowCount++;
        }
    }
}
