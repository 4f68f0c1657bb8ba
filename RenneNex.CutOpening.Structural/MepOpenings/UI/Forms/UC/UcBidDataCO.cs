using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using RenneNex.CutOpening.Domain.Enums;
using RenneNex.CutOpening.Mui;
using RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM;
using RenneNex.CutOpening.Structural.Models.Collections;
using RenneNex.CutOpening.Structural.Models.CuttingElements;
using RenneNex.CutOpening.Structural.Models.Pair;
using RenneNex.ElementExtentions;
using RenneNex.Global;
using RenneNex.Revit.Extentions.BIDGUI.Interfaces;
using RenneNex.Revit.Extentions.BIDGUI.Utils;
using RenneNex.Revit.Extentions.Common;
using RenneNex.Revit.Extentions.Structural.Dto;

namespace RenneNex.CutOpening.Structural.MepOpenings.UI.Forms.UC
{
    /// <summary>
    /// The pair table with its element tree: the tree groups the table's rows, the table shows a
    /// host row and a cutting-element row for each pair. Row 0 of the main layout is left for the
    /// owner's controls.
    /// </summary>
    public class UcBidDataCO : UserControl
    {
        public DataGridView dataGridView;
        public SplitContainer splitContainerTreeAndDataGridView;
        public TreeView treeView;
        public ElementViewControl _elementViewControl;
        private readonly TableLayoutPanel _tableLayoutPanelMainControl;
        private DocumentContainer _documentHolder;

        public event EventHandler CancelClick;

        public event EventHandler SaveClick;

        public UcBidDataCO()
        {
            dataGridView = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            dataGridView.DataBindingComplete += (sender, e) => ColorCells();
            treeView = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            treeView.AfterSelect += TreeView_AfterSelect;
            splitContainerTreeAndDataGridView = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1, SplitterDistance = 200 };
            splitContainerTreeAndDataGridView.Panel1.Controls.Add(treeView);
            splitContainerTreeAndDataGridView.Panel2.Controls.Add(dataGridView);

            var saveButton = new Button { Text = CutOpeningMui.GetString("buttonSaveXml", "Save XML..."), AutoSize = true };
            saveButton.Click += (sender, e) => SaveClick?.Invoke(this, e);
            var cancelButton = new Button { Text = CutOpeningMui.GetString("buttonClose", "Close"), AutoSize = true };
            cancelButton.Click += (sender, e) => CancelClick?.Invoke(this, e);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(saveButton);

            _tableLayoutPanelMainControl = new TableLayoutPanel { Name = "tableLayoutPanelMainControl", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
            _tableLayoutPanelMainControl.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _tableLayoutPanelMainControl.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tableLayoutPanelMainControl.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _tableLayoutPanelMainControl.Controls.Add(splitContainerTreeAndDataGridView, 0, 1);
            _tableLayoutPanelMainControl.Controls.Add(buttons, 0, 2);
            Controls.Add(_tableLayoutPanelMainControl);
            BidDataHolder = new BidDataHolder(dataGridView);
        }

        public bool AllowMultiCategory { get; set; }

        public CutOpeningModelData COData { get; set; }

        public ConfigurationVM CONFIG { get; set; }

        public DocumentContainer DocumentHolder
        {
            get => _documentHolder;
            set
            {
                _documentHolder = value;
                _elementViewControl = value == null ? null : new ElementViewControl(this);
            }
        }

        /// <summary>
        /// The columns the tree groups the rows by; null groups by category.
        /// </summary>
        public List<string> GroupFields { get; set; }

        public ITreeViewController ITreeViewController { get; set; }

        /// <summary>
        /// The rows the tree was last built from.
        /// </summary>
        public List<DataGridViewRow> TreeRows { get; set; }

        public string TreeViewRootName { get; set; }

        public BidDataHolder BidDataHolder { get; }

        public Control GetControlByName(string name)
        {
            return Controls.Find(name, true).FirstOrDefault();
        }

        /// <summary>
        /// The pair of the row, with the opening values that the row holds.
        /// </summary>
        public ElementPair RefillElementPairValuesByDataGridRow(DataGridViewRow row, ElementInfoCS elementInfo)
        {
            var pair = FindPair(elementInfo);
            if (pair == null) return null;
            pair.Offset = Read(elementInfo, GlobalParametersOpenings.ColumnNameOffset, pair.Offset);
            pair.Width = Read(elementInfo, GlobalParametersOpenings.ColumnNameWidth, pair.Width);
            pair.Height = Read(elementInfo, GlobalParametersOpenings.ColumnNameHeight, pair.Height);
            return pair;
        }

        /// <summary>
        /// The inserted or read pair whose guid the row holds, or null.
        /// </summary>
        private ElementPair FindPair(ElementInfoCS elementInfo)
        {
            if (COData == null || elementInfo?.AdditionalData == null
                || !elementInfo.AdditionalData.TryGetValue(GlobalParametersOpenings.ColumnNamePairGuid, out string pairGuid))
                return null;
            return COData.InsertedPairs.Concat(COData.ReadPairs).FirstOrDefault(p => p.PairGuid == pairGuid);
        }

        private static double Read(ElementInfoCS elementInfo, string column, double current)
        {
            return elementInfo.AdditionalData.TryGetValue(column, out string text)
                   && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : current;
        }

        /// <summary>
        /// Builds the tree from the table: a node for each value of the group fields, the elements
        /// under them.
        /// </summary>
        public void UpdateTree()
        {
            var fields = GroupFields ?? new List<string> { ElementInfoCS.ColumnNameCategory };
            TreeRows = dataGridView.Rows.Cast<DataGridViewRow>().ToList();
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            var root = treeView.Nodes.Add(TreeViewRootName ?? CutOpeningMui.GetString("labelAllElements", "All Elements"));
            foreach (var row in TreeRows)
            {
                var info = BidDataUtils.GetElementInfoFromDataGridRow(row, new List<string>(), false);
                if (info == null) continue;
                var parent = root;
                foreach (var field in fields)
                {
                    string key = dataGridView.Columns.Contains(field) ? row.Cells[field].Value?.ToString() ?? string.Empty : string.Empty;
                    parent = parent.Nodes[key] ?? parent.Nodes.Add(key, key);
                }
                parent.Nodes.Add($"{info.Family} : {info.Type} : {info.Id}").Tag = row;
            }
            root.Expand();
            treeView.EndUpdate();
        }

        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            dataGridView.ClearSelection();
            foreach (var row in Rows(e.Node)) row.Selected = true;
            ITreeViewController?.NodeSelected(e.Node);
        }

        private static IEnumerable<DataGridViewRow> Rows(TreeNode node)
        {
            if (node.Tag is DataGridViewRow row) return new[] { row };
            return node.Nodes.Cast<TreeNode>().SelectMany(Rows);
        }

        /// <summary>
        /// Colours the cutting-element rows by how their opening is sized, and the rows of
        /// elements that the project lacks.
        /// </summary>
        public void ColorCells()
        {
            var legend = GlobalParametersOpenings.LegendColorValues();
            var document = DocumentHolder?.CurrentProjectDocument;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                var info = BidDataUtils.GetElementInfoFromDataGridRow(row, null, false);
                if (info == null) continue;
                Color color = dataGridView.DefaultCellStyle.BackColor;
                if (info.Kind != nameof(PairElement) && FindPair(info) is ElementPair pair)
                    color = legend[pair.OpeningDimensionsType == OpeningSizeType.DefinedSize ? GlobalParametersOpenings.LegendDefinedSize : GlobalParametersOpenings.LegendByOffset];
                if (document != null && document.GetElement(new ElementId(info.Id)) == null)
                    color = ColorsLegendBase.DefaultColors[ColorsLegendBase.ElementNotFound];
                row.DefaultCellStyle.BackColor = color;
            }
        }
    }
}
