/*
 * A preferences window that lists setting categories on one side and shows the chosen category's
 * settings on the other. On construction it sets every Chinese caption, prunes MelvavioSettings
 * down to three export categories and marks each with an "_exists" key, then selects the first
 * category so the selection handler shows its panel. The STP, PDF and packaged PDF/STP panels each
 * read OutputMode and OutputPath from MelvavioSettings; the last two also read ColorMode. Each
 * panel lets the user pick source-directory or custom-directory output and writes values back only
 * when its save button is clicked. Any other category is shown as a key/value grid of its
 * non-underscore keys, and each panel's summary label is refreshed by every radio, browse and save
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MelvavioShared;
using WinForms = System.Windows.Forms;

namespace AlnoDor
{
    /// <summary>
    /// MELVAVIO Toolkit 偏好设置界面主窗体。
    /// 左侧为功能分类列表，右侧显示选定分类下的设置项。
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Backing collection for the generic grid. It is cleared and refilled in place, then
        /// assigned as the grid's ItemsSource after each fill.
        /// </summary>
        private ObservableCollection<SettingItem> _settings = new ObservableCollection<SettingItem>();
        /// <summary>
        /// While true, LoadSettingsForCategory returns at once and leaves the grid's rows as they
        /// were.
        /// </summary>
        private bool _suppressRefresh = false;

        public MainWindow()
        {
            // InitializeComponent must run first, because both following calls use the named
            // controls it creates.
            InitializeComponent();
            UpdateUILanguage();
            LoadCategories();
        }

        /// <summary>
        /// Assigns every visible caption in code. The three export panels repeat the same directory
        /// and colour wording, and the label helpers below build their summaries from those same
        /// texts, so a wording change usually has to be made in several places.
        /// </summary>
        private void UpdateUILanguage()
        {
            this.Title = "MELVAVIO Toolkit 偏好设置";
            LblCategories.Text = "功能分类";
            LblSettings.Text = "设置项";
            BtnClose.Content = "关闭";
            ColKey.Header = "键";
            ColValue.Header = "值";

            LblExportMode.Text = "STP 导出目录设置";
            RbSourceDir.Content = "输出到源文件相同的目录";
            RbCustomDir.Content = "自定义输出目录";
            BtnBrowse.Content = "浏览...";
            LblCurrentSetting.Text = "当前设置：";
            BtnSaveExport.Content = "保存设置";

            LblExportPdfMode.Text = "PDF 导出目录设置";
            RbPdfSourceDir.Content = "输出到源文件相同的目录";
            RbPdfCustomDir.Content = "自定义输出目录";
            BtnPdfBrowse.Content = "浏览...";
            RbBlackOnWhite.Content = "白底黑字";
            RbColor.Content = "按显示";
            LblPdfCurrentSetting.Text = "当前设置：";
            BtnSavePdfExport.Content = "保存设置";

            LblExportZipMode.Text = "打包 Pdf 和 Stp 目录设置";
            RbZipSourceDir.Content = "输出到源文件相同的目录";
            RbZipCustomDir.Content = "自定义输出目录";
            BtnZipBrowse.Content = "浏览...";
            RbZipBlackOnWhite.Content = "白底黑字";
            RbZipColor.Content = "按显示";
            LblZipCurrentSetting.Text = "当前设置：";
            BtnSaveZipExport.Content = "保存设置";
        }

        private void LoadCategories()
        {
            // Fixed list of the categories the window keeps. Its order is also the display order,
            // and only these names survive the pruning loop below.
            var legacyCategories = new List<string> { "Gtw_ExportStp", "Dft_ExportPdf", "Dft_ExportZippedPdfStp" };
            
            // 删除不在列表中的分类
            foreach (var cat in MelvavioSettings.GetCategories())
            {
                // Deletion happens every time the window opens. A category and all its stored keys
                // are removed unless its name is in legacyCategories. Example: if the store holds
                // Gtw_ExportStp and Mdl_RandomColor, Mdl_RandomColor is deleted.
                if (!legacyCategories.Contains(cat))
                {
                    MelvavioSettings.DeleteCategory(cat);
                }
            }
            
            // 列表中的分类如果不存在就写入存在标记
            foreach (var cat in legacyCategories)
            {
                // Only a missing or empty marker is written, so an existing marker is left
                // untouched. This gives each listed category at least one stored key before any
                // real setting is saved.
                if (string.IsNullOrEmpty(MelvavioSettings.Get(cat, "_exists", "")))
                {
                    MelvavioSettings.Set(cat, "_exists", "true");
                }
            }

            // Each CategoryItem keeps the raw key in Name for routing and a Chinese label in
            // DisplayName.
            var categories = legacyCategories.Select(c => new CategoryItem(c)).ToList();
            if (categories.Count == 0) categories.Add(new CategoryItem("(empty)"));

            CategoryListBox.ItemsSource = categories;
            // Changing SelectedIndex from none to 0 raises CategoryListBox_SelectionChanged, which
            // opens the first category's panel at start-up.
            if (categories.Count > 0) CategoryListBox.SelectedIndex = 0;
        }

        private void ShowExportStpPanel(string category)
        {
            // Shows only the STP panel, then loads its radio buttons, path box and summary from
            // stored values. OutputMode defaults to "Source" and OutputPath to empty.
            GenericPanel.Visibility = Visibility.Collapsed;
            ExportPdfPanel.Visibility = Visibility.Collapsed;
            ExportZippedPdfStpPanel.Visibility = Visibility.Collapsed;
            ExportStpPanel.Visibility = Visibility.Visible;

            string current = MelvavioSettings.Get("Gtw_ExportStp", "OutputMode", "Source");
            string path = MelvavioSettings.Get("Gtw_ExportStp", "OutputPath", "");

            // Any stored mode other than exactly "Source" is treated as custom. The stored path
            // goes into the box in both branches, so it is still shown if the user later switches
            // to custom.
            if (current == "Source")
            {
                RbSourceDir.IsChecked = true;
                TxtCustomPath.IsEnabled = false;
                TxtCustomPath.Text = path;
            }
            else
            {
                RbCustomDir.IsChecked = true;
                TxtCustomPath.IsEnabled = true;
                TxtCustomPath.Text = path;
            }
            // Setting IsChecked above can raise a Checked handler that reads the box before its
            // text is replaced. This call rewrites the summary from the stored values.
            UpdateCurrentValueLabel(current, path);
        }

        private void ShowGenericPanel(string category)
        {
            // Hides the three export panels and fills the key/value grid for a category that has
            // no dedicated panel.
            ExportStpPanel.Visibility = Visibility.Collapsed;
            ExportPdfPanel.Visibility = Visibility.Collapsed;
            ExportZippedPdfStpPanel.Visibility = Visibility.Collapsed;
            GenericPanel.Visibility = Visibility.Visible;
            LoadSettingsForCategory(category);
        }

        private void LoadSettingsForCategory(string category)
        {
            if (_suppressRefresh) return;

            // Rebuilds _settings from every key of the category except internal ones. Example:
            // keys _exists=true and Foo=1 yield a single row, Foo with value 1.
            _settings.Clear();
            var all = MelvavioSettings.GetAll(category);
            foreach (var kvp in all)
            {
                // 跳过内部标记设置
                if (kvp.Key.StartsWith("_")) continue;
                _settings.Add(new SettingItem { Key = kvp.Key, Value = kvp.Value, Category = category });
            }
            SettingsGrid.ItemsSource = _settings;
        }

        private void CategoryListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection, or an item that is not a CategoryItem, does nothing. Otherwise the
            // exact key name chooses the panel, and any unmatched name falls through to the
            // generic grid.
            if (CategoryListBox.SelectedItem is CategoryItem item)
            {
                if (item.Name == "Gtw_ExportStp")
                {
                    ShowExportStpPanel(item.Name);
                }
                else if (item.Name == "Dft_ExportPdf")
                {
                    ShowExportPdfPanel(item.Name);
                }
                else if (item.Name == "Dft_ExportZippedPdfStp")
                {
                    ShowExportZippedPdfStpPanel(item.Name);
                }
                else
                {
                    ShowGenericPanel(item.Name);
                }
            }
        }

        // ==================== STP 导出面板事件 ====================

        private void RbSourceDir_Checked(object sender, RoutedEventArgs e)
        {
            // Only the display changes here; nothing is stored until BtnSaveExport_Click runs. The
            // box is disabled but keeps its text, so the earlier custom path is still there if the
            // user switches back.
            TxtCustomPath.IsEnabled = false;
            UpdateCurrentValueLabel("Source", TxtCustomPath.Text);
        }

        private void RbCustomDir_Checked(object sender, RoutedEventArgs e)
        {
            // Re-enables the box and previews the custom choice with whatever path it currently
            // holds, which may be empty.
            TxtCustomPath.IsEnabled = true;
            UpdateCurrentValueLabel("Custom", TxtCustomPath.Text);
        }

        private void BtnBrowse_Click(object sender, RoutedEventArgs e)
        {
            // The dialog opens at the box's current text and is disposed when the block ends.
            // Cancel leaves the box, the radios and the label unchanged.
            using (var dialog = new WinForms.FolderBrowserDialog())
            {
                dialog.Description = "选择 STP 输出目录";
                dialog.SelectedPath = TxtCustomPath.Text;
                if (dialog.ShowDialog() == WinForms.DialogResult.OK)
                {
                    TxtCustomPath.Text = dialog.SelectedPath;
                    // If custom was not already selected, checking it also runs
                    // RbCustomDir_Checked. The explicit label call below covers the case where
                    // custom was already selected and no Checked event fires.
                    RbCustomDir.IsChecked = true;
                    UpdateCurrentValueLabel("Custom", dialog.SelectedPath);
                }
            }
        }

        private void UpdateCurrentValueLabel(string mode, string path)
        {
            // Any mode other than "Source" counts as custom. A null or empty path gives the "no
            // path set" text rather than an empty directory.
            if (mode == "Source")
            {
                LblCurrentValue.Text = "输出到源文件相同的目录";
            }
            else
            {
                if (string.IsNullOrEmpty(path))
                    LblCurrentValue.Text = "自定义目录（未设置路径）";
                else
                    LblCurrentValue.Text = "自定义目录：" + path;
            }
        }

        private void BtnSaveExport_Click(object sender, RoutedEventArgs e)
        {
            // Source mode stores an empty OutputPath, so a previously saved custom path is cleared
            // in the store even though the box still shows it.
            if (RbSourceDir.IsChecked == true)
            {
                MelvavioSettings.Set("Gtw_ExportStp", "OutputMode", "Source");
                MelvavioSettings.Set("Gtw_ExportStp", "OutputPath", "");
                UpdateCurrentValueLabel("Source", "");
            }
            else
            {
                // Trimming means a box holding only spaces counts as empty. Example: "  out  " is
                // stored as "out".
                string customPath = TxtCustomPath.Text.Trim();
                if (string.IsNullOrEmpty(customPath))
                {
                    MessageBox.Show("请选择自定义输出目录", "MELVAVIO Toolkit", MessageBoxButton.OK, MessageBoxImage.Warning);
                    // Returns before anything is written and before the success message, so the
                    // stored settings stay as they were.
                    return;
                }
                MelvavioSettings.Set("Gtw_ExportStp", "OutputMode", "Custom");
                MelvavioSettings.Set("Gtw_ExportStp", "OutputPath", customPath);
                UpdateCurrentValueLabel("Custom", customPath);
            }
            MessageBox.Show("导出目录设置已保存！", "MELVAVIO Toolkit", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        // ==================== PDF 导出面板事件 ====================

        private void ShowExportPdfPanel(string category)
        {
            // Same flow as the STP panel, plus ColorMode, which defaults to "BlackOnWhite". Only
            // the exact value "Color" selects the colour radio button.
            GenericPanel.Visibility = Visibility.Collapsed;
            ExportStpPanel.Visibility = Visibility.Collapsed;
            ExportZippedPdfStpPanel.Visibility = Visibility.Collapsed;
            ExportPdfPanel.Visibility = Visibility.Visible;

            string currentMode = MelvavioSettings.Get("Dft_ExportPdf", "OutputMode", "Source");
            string path = MelvavioSettings.Get("Dft_ExportPdf", "OutputPath", "");
            string colorMode = MelvavioSettings.Get("Dft_ExportPdf", "ColorMode", "BlackOnWhite");

            if (currentMode == "Source")
            {
                RbPdfSourceDir.IsChecked = true;
                TxtPdfCustomPath.IsEnabled = false;
                TxtPdfCustomPath.Text = path;
            }
            else
            {
                RbPdfCustomDir.IsChecked = true;
                TxtPdfCustomPath.IsEnabled = true;
                TxtPdfCustomPath.Text = path;
            }

            if (colorMode == "Color")
            {
                RbColor.IsChecked = true;
            }
            else
            {
                RbBlackOnWhite.IsChecked = true;
            }
            // Rewrites the summary from the stored values, because Checked handlers may have fired
            // above with the old box text or the old colour choice.
            UpdatePdfCurrentValueLabel(currentMode, path, colorMode);
        }

        private void RbPdfSourceDir_Checked(object sender, RoutedEventArgs e)
        {
            TxtPdfCustomPath.IsEnabled = false;
            // The colour is read from the radios so the summary keeps showing both halves. Any
            // state other than a checked RbColor counts as BlackOnWhite.
            string colorMode = RbColor.IsChecked == true ? "Color" : "BlackOnWhite";
            UpdatePdfCurrentValueLabel("Source", TxtPdfCustomPath.Text, colorMode);
        }

        private void RbPdfCustomDir_Checked(object sender, RoutedEventArgs e)
        {
            TxtPdfCustomPath.IsEnabled = true;
            string colorMode = RbColor.IsChecked == true ? "Color" : "BlackOnWhite";
            UpdatePdfCurrentValueLabel("Custom", TxtPdfCustomPath.Text, colorMode);
        }

        private void RbPdfColorMode_Checked(object sender, RoutedEventArgs e)
        {
            // Shared by both colour radios. It recomputes both parts from the current controls,
            // treating anything other than a checked source radio as custom.
            string dirMode = RbPdfSourceDir.IsChecked == true ? "Source" : "Custom";
            string colorMode = RbColor.IsChecked == true ? "Color" : "BlackOnWhite";
            UpdatePdfCurrentValueLabel(dirMode, TxtPdfCustomPath.Text, colorMode);
        }

        private void BtnPdfBrowse_Click(object sender, RoutedEventArgs e)
        {
            using (var dialog = new WinForms.FolderBrowserDialog())
            {
                dialog.Description = "选择 PDF 输出目录";
                dialog.SelectedPath = TxtPdfCustomPath.Text;
                if (dialog.ShowDialog() == WinForms.DialogResult.OK)
                {
                    TxtPdfCustomPath.Text = dialog.SelectedPath;
                    // As in the STP browse handler, the Checked event only fires on a change, so
                    // the explicit label call below is still needed when custom was already
                    // selected.
                    RbPdfCustomDir.IsChecked = true;
                    string colorMode = RbColor.IsChecked == true ? "Color" : "BlackOnWhite";
                    UpdatePdfCurrentValueLabel("Custom", dialog.SelectedPath, colorMode);
                }
            }
        }

        private void UpdatePdfCurrentValueLabel(string mode, string path, string colorMode)
        {
            // Joins the directory text and the colour text with " | 颜色：". Example: mode Custom,
            // empty path and colour Color give the "no path set" text followed by " | 颜色：按显示".
            string dirText;
            if (mode == "Source")
            {
                dirText = "输出到源文件相同的目录";
            }
            else
            {
                dirText = string.IsNullOrEmpty(path) ? "自定义目录（未设置路径）" : "自定义目录：" + path;
            }
            string colorText = colorMode == "Color" ? "按显示" : "白底黑字";
            LblPdfCurrentValue.Text = dirText + " | 颜色：" + colorText;
        }

        private void BtnSavePdfExport_Click(object sender, RoutedEventArgs e)
        {
            // Writes the directory settings the same way as for STP, then ColorMode. With a blank
            // custom path it returns early, so ColorMode is not saved in that case either.
            if (RbPdfSourceDir.IsChecked == true)
            {
                MelvavioSettings.Set("Dft_ExportPdf", "OutputMode", "Source");
                MelvavioSettings.Set("Dft_ExportPdf", "OutputPath", "");
            }
            else
            {
                string customPath = TxtPdfCustomPath.Text.Trim();
                if (string.IsNullOrEmpty(customPath))
                {
                    MessageBox.Show("请选择自定义输出目录", "MELVAVIO Toolkit", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                MelvavioSettings.Set("Dft_ExportPdf", "OutputMode", "Custom");
                MelvavioSettings.Set("Dft_ExportPdf", "OutputPath", customPath);
            }
            string colorMode = RbColor.IsChecked == true ? "Color" : "BlackOnWhite";
            MelvavioSettings.Set("Dft_ExportPdf", "ColorMode", colorMode);
            // The summary is rebuilt from the controls, not re-read from the store. In source mode
            // the trimmed box text is passed but not shown.
            string dir = RbPdfSourceDir.IsChecked == true ? "Source" : "Custom";
            string path = TxtPdfCustomPath.Text.Trim();
            UpdatePdfCurrentValueLabel(dir, path, colorMode);
            MessageBox.Show("PDF 导出设置已保存！", "MELVAVIO Toolkit", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        // ==================== 打包 Pdf 和 Stp 面板事件 ====================

        private void ShowExportZippedPdfStpPanel(string category)
        {
            // Mirrors the PDF panel for the packaged PDF/STP category, using its own keys and
            // controls. The defaults are again Source, an empty path and BlackOnWhite.
            GenericPanel.Visibility = Visibility.Collapsed;
            ExportStpPanel.Visibility = Visibility.Collapsed;
            ExportPdfPanel.Visibility = Visibility.Collapsed;
            ExportZippedPdfStpPanel.Visibility = Visibility.Visible;

            string currentMode = MelvavioSettings.Get("Dft_ExportZippedPdfStp", "OutputMode", "Source");
            string path = MelvavioSettings.Get("Dft_ExportZippedPdfStp", "OutputPath", "");
            string colorMode = MelvavioSettings.Get("Dft_ExportZippedPdfStp", "ColorMode", "BlackOnWhite");

            if (currentMode == "Source")
            {
                RbZipSourceDir.IsChecked = true;
                TxtZipCustomPath.IsEnabled = false;
                TxtZipCustomPath.Text = path;
            }
            else
            {
                RbZipCustomDir.IsChecked = true;
                TxtZipCustomPath.IsEnabled = true;
                TxtZipCustomPath.Text = path;
            }

            if (colorMode == "Color")
            {
                RbZipColor.IsChecked = true;
            }
            else
            {
                RbZipBlackOnWhite.IsChecked = true;
            }
            // Rewrites the summary from stored values after any radio Checked handlers fired with
            // the old box text.
            UpdateZipCurrentValueLabel(currentMode, path, colorMode);
        }

        private void RbZipSourceDir_Checked(object sender, RoutedEventArgs e)
        {
            TxtZipCustomPath.IsEnabled = false;
            // The box keeps its text while disabled. The colour half of the summary comes from the
            // zip radios, never from the PDF panel's radios.
            string colorMode = RbZipColor.IsChecked == true ? "Color" : "BlackOnWhite";
            UpdateZipCurrentValueLabel("Source", TxtZipCustomPath.Text, colorMode);
        }

        private void RbZipCustomDir_Checked(object sender, RoutedEventArgs e)
        {
            TxtZipCustomPath.IsEnabled = true;
            string colorMode = RbZipColor.IsChecked == true ? "Color" : "BlackOnWhite";
            UpdateZipCurrentValueLabel("Custom", TxtZipCustomPath.Text, colorMode);
        }

        private void RbZipColorMode_Checked(object sender, RoutedEventArgs e)
        {
            // Shared by both zip colour radios. It rebuilds the whole summary from the current
            // controls.
            string dirMode = RbZipSourceDir.IsChecked == true ? "Source" : "Custom";
            string colorMode = RbZipColor.IsChecked == true ? "Color" : "BlackOnWhite";
            UpdateZipCurrentValueLabel(dirMode, TxtZipCustomPath.Text, colorMode);
        }

        private void BtnZipBrowse_Click(object sender, RoutedEventArgs e)
        {
            using (var dialog = new WinForms.FolderBrowserDialog())
            {
                dialog.Description = "选择打包输出目录";
                dialog.SelectedPath = TxtZipCustomPath.Text;
                if (dialog.ShowDialog() == WinForms.DialogResult.OK)
                {
                    TxtZipCustomPath.Text = dialog.SelectedPath;
                    // The explicit label call below covers the case where custom was already
                    // selected, since no Checked event fires then.
                    RbZipCustomDir.IsChecked = true;
                    string colorMode = RbZipColor.IsChecked == true ? "Color" : "BlackOnWhite";
                    UpdateZipCurrentValueLabel("Custom", dialog.SelectedPath, colorMode);
                }
            }
        }

        private void UpdateZipCurrentValueLabel(string mode, string path, string colorMode)
        {
            // Same text rules as the PDF summary, written to the zip panel's label.
            string dirText;
            if (mode == "Source")
            {
                dirText = "输出到源文件相同的目录";
            }
            else
            {
                dirText = string.IsNullOrEmpty(path) ? "自定义目录（未设置路径）" : "自定义目录：" + path;
            }
            string colorText = colorMode == "Color" ? "按显示" : "白底黑字";
            LblZipCurrentValue.Text = dirText + " | 颜色：" + colorText;
        }

        private void BtnSaveZipExport_Click(object sender, RoutedEventArgs e)
        {
            // Same validation and write order as the PDF save, under the Dft_ExportZippedPdfStp
            // keys. A blank custom path writes nothing, ColorMode included.
            if (RbZipSourceDir.IsChecked == true)
            {
                MelvavioSettings.Set("Dft_ExportZippedPdfStp", "OutputMode", "Source");
                MelvavioSettings.Set("Dft_ExportZippedPdfStp", "OutputPath", "");
            }
            else
            {
                string customPath = TxtZipCustomPath.Text.Trim();
                if (string.IsNullOrEmpty(customPath))
                {
                    MessageBox.Show("请选择自定义输出目录", "MELVAVIO Toolkit", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                MelvavioSettings.Set("Dft_ExportZippedPdfStp", "OutputMode", "Custom");
                MelvavioSettings.Set("Dft_ExportZippedPdfStp", "OutputPath", customPath);
            }
            string colorMode = RbZipColor.IsChecked == true ? "Color" : "BlackOnWhite";
            MelvavioSettings.Set("Dft_ExportZippedPdfStp", "ColorMode", colorMode);
            string dir = RbZipSourceDir.IsChecked == true ? "Source" : "Custom";
            string path = TxtZipCustomPath.Text.Trim();
            UpdateZipCurrentValueLabel(dir, path, colorMode);
            MessageBox.Show("打包 PDF/STP 导出设置已保存！", "MELVAVIO Toolkit", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closes without writing anything, so changes not saved through a panel's save button
            // are discarded.
            this.Close();
        }

        /// <summary>
        /// List entry that pairs the stored category key, used for routing and storage, with the
        /// label shown to the user.
        /// </summary>
        public class CategoryItem
        {
            public string Name { get; set; }
            public string DisplayName { get; set; }
            public CategoryItem(string name)
            {
                Name = name;
                DisplayName = GetChineseDisplayName(name);
            }
            private static string GetChineseDisplayName(string name)
            {
                // Maps known keys to Chinese labels. An unknown key is returned unchanged, so a
                // new category still appears in the list under its raw key.
                switch (name)
                {
                    case "Gtw_ExportStp": return "导出Stp";
                    case "Gtw_OpenCurrentFolder": return "打开当前目录";
                    case "Gtw_NewFromTemplate": return "按模板新建";
                    case "Gtw_OpenModelDrw": return "打开模型/图纸";
                    case "Gtw_BatchPrint": return "批量打印";
                    case "Mdl_ExtractBOM": return "导出BOM表";
                    case "Mdl_ExtractBodiesInfo_Block": return "提取实体信息块";
                    case "Mdl_Bodies2Parts": return "实体转装配";
                    case "Mdl_ExportAssembly4": return "导出装配";
                    case "Mdl_BodiesBatchReName": return "实体批量改名";
                    case "Mdl_QuickRename": return "快速改名";
                    case "Mdl_AssignMaterial": return "快速赋予材料/密度";
                    case "Mdl_QuickAttributes_Wpf": return "快速属性";
                    case "Mdl_SizeAttribute2": return "尺寸属性";
                    case "Mdl_QuantityAttribute": return "数量属性";
                    case "Mdl_DeleteSuppressedComp": return "删除抑制部件";
                    case "Mdl_Assembly2Part": return "装配转实体";
                    case "Mdl_CaptureImageToClipboard": return "截图到剪贴板";
                    case "Mdl_HideConstructionGeometry": return "隐藏基准面";
                    case "Mdl_CaptureImages": return "批量截图";
                    case "Mdl_RandomColor": return "随机涂色";
                    case "Dft_ExportPdf": return "导出Pdf";
                    case "Dft_ExportZippedPdfStp": return "打包Pdf和Stp";
                    case "Dft_SplitPN": return "拆分填写序号";
                    case "Dft_DimensionNumbering_Auto": return "自动编号";
                    case "Dft_DimensionNumbering_Manual": return "手动编号";
                    case "Dft_DimensionNumbering_InfoList": return "编号信息列表";
                    case "Dft_DimensionNumbering_Sort": return "排序编号";
                    case "Dft_DimensionNumbering_SelAll": return "选择所有编号";
                    case "Dft_DimensionNumbering_DelAll": return "删除所有编号";
                    case "MELVAVIO_Toolkit_UG_Reg_Dll": return "功能注册";
                    default: return name;
                }
            }
        }

        /// <summary>
        /// One row of the generic grid. Category records which category the key and value were read
        /// from.
        /// </summary>
        public class SettingItem
        {
            public string Key { get; set; }
            public string Value { get; set; }
            public string Category { get; set; }
        }
    }
}
