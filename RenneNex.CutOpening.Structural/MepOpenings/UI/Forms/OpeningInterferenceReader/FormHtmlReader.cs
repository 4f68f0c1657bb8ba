/*
 * Shows interference pairs read from a file in a UcBidDataCO grid and tree, and saves them back
 * out as XML. Picking a new file runs SelectNewHTMLFile through an external event, which opens the
 * WPF browse dialog and rebuilds the grid and tree from its ModelData. Saving reads the distinct
 * pair GUIDs from the grid and rebuilds one ElementPair per pair from its cutting-element row.
 * Position, size and splitter distance are kept in static fields, so they are shared by every
 * instance in the same domain. The file picker that SelectNewHTMLFile writes into exists only
 * after InitializeHtmlFileBrowseAndColorLegendControls has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RenneNex.Common.Excecutors.AppDomainBasedStatic;
using RenneNex.Common.Excecutors.Implementations;
using RenneNex.Common.UI;
using RenneNex.CutOpening.Domain.Enums;
using RenneNex.CutOpening.Mui;
using RenneNex.CutOpening.Structural.Commands;
using RenneNex.CutOpening.Structural.Models.Collections;
using RenneNex.CutOpening.Structural.Models.CuttingElements;
using RenneNex.CutOpening.Structural.Models.Pair;
using RenneNex.CutOpening.Structural.MepOpenings.BuisnessLogic.HtmlInterferenceReader;
using RenneNex.CutOpening.Structural.MepOpenings.BuisnessLogic.PairsParsing;
using RenneNex.CutOpening.Structural.MepOpenings.UI.WPF;
using RenneNex.CutOpening.Structural.Services;
using RenneNex.CutOpening.Structural.Services.TableBuilderHelper;
using RenneNex.ElementExtentions;
using RenneNex.Global;
using RenneNex.ProgressBar;
using RenneNex.Revit.Extentions.BIDGUI.Interfaces;
using RenneNex.Revit.Extentions.BIDGUI.Utils;
using RenneNex.Revit.Extentions.Common;
using RenneNex.Revit.Extentions.Common.Forms;
using RenneNex.Revit.Extentions.Structural.Dto;
using RenneNex.Utilities;
using RenneNex.Utilities.AppDomainUtils;
using RenneNex.CutOpening.Structural.MepOpenings.UI.Forms.UC;
using Document = Autodesk.Revit.DB.Document;

namespace RenneNex.CutOpening.Structural.MepOpenings.UI.Forms.OpeningInterferenceReader
{
	/// <summary>
	/// Click Open In WPF: <see cref="FormHtmlReader.buttonSelectNewFile_Click"/>
	/// </summary>
	/// <see cref="InterferenceHtmlParser"/>
	public class FormHtmlReader : Form, IF1Help
	{
		public FormDialogType FormDialogType = FormDialogType.Modeless;
		public UcBidDataCO bidData;
		private UCSelectedFile _ucFileSelection;
		private CoBimCoreManager _coCore;
		private IContainer components = null;


		/// <summary>
		/// A _locationX of zero means no position has been saved yet. SetPosition and the
		/// legend-width logic both test it.
		/// </summary>
		private static int _locationX;
		private static int _locationY;
		public static int height;
		public static int width;
		private static int _splitterDistance;

		public FormHtmlReader(CoBimCoreManager coCore)
		{
			_coCore = coCore;

			// bidData is created inside InitializeComponent, so its events can be hooked only
			// after this call.
			InitializeComponent();

			// The Cancel and Save handlers are attached only at run time, not in the designer.
			if (!DesignMode)
			{
				bidData.CancelClick += bidData_CancelClick;
				bidData.SaveClick += buttonSaveXML_Click;
			}
		}

		public virtual void buttonSaveXML_Click(object sender, EventArgs e)
		{
			// With an empty grid no save dialog appears and nothing is written.
			if (bidData.dataGridView.Rows.Count <= 0) return;

			
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.DefaultExt = "xml";
			saveFileDialog1.Filter = "XML files (*.xml)|*.xml";
			if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

			ProgressUtilities.Show(Text,true);
			ProgressUtilities.SetStatus(CutOpeningMui.GetString("messageProcessingFormTitle"));

			// One pair can span several grid rows, so the work is done once per distinct pair
			// GUID.
			List<string> pairGuids = bidData.dataGridView.GetDistinctPairGuids();
			List<ElementPair> refillElementPairs = new List<ElementPair>();

			if (pairGuids != null && !pairGuids.IsNullOrEmpty())
			{
				ProgressUtilities.InitCounter(pairGuids.Count, false);
				foreach (string pairGuid in pairGuids)
				{
					List<DataGridViewRow> selectedRows =
						bidData.dataGridView.FindRowsByColumnsAndValue(GlobalParametersOpenings.ColumnNamePairGuid, pairGuid);

					if (!CollectionUtils.IsNullOrEmpty(selectedRows))
					{
						// Only a row whose element is a CuttingElement or CombinedCuttingElement
						// can rebuild the pair. Pairs with no such row, or with no AdditionalData,
						// are skipped without notice.
						DataGridViewRow dataGridViewRow = selectedRows.GetInterferenceElementRow(new List<Type>
						{
							typeof(CuttingElement),
							typeof(CombinedCuttingElement),
						});

						if (dataGridViewRow != null)
						{
							ElementInfoCS elInfoCS =
								BidDataUtils.GetElementInfoFromDataGridRow(dataGridViewRow, null, false);

							if (elInfoCS?.AdditionalData != null)
							{
								ElementPair elementPair = bidData.RefillElementPairValuesByDataGridRow(dataGridViewRow, elInfoCS);
								if (elementPair != null)
								{
									refillElementPairs.Add(elementPair);
								}
							}
						}
					}

					// The counter advances for skipped pairs too, so it always reaches
					// pairGuids.Count.
					ProgressUtilities.IncrementProgressCounter();
				}
			}
			
			// The progress window is hidden before any message box so it does not cover it.
			ProgressUtilities.Hide();

			// If no pair could be rebuilt, no file is written and no message is shown.
			if (!refillElementPairs.IsNullOrEmpty())
			{
				try
				{
					ApplicationData.SerializeXml(
						new ElementPairCollection(refillElementPairs), saveFileDialog1.FileName);
					this.MaximizeBox = true;
					Thread.Sleep(100);
					MessageBox.Show(
						string.Format(
							CutOpeningMui.GetString("messageSaveSuccessful"),
							saveFileDialog1.FileName),
						ConfigAppDomain.GetComponentName(),
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
				}
				catch (Exception ex)
				{
					Progress.Hide();
					Thread.Sleep(100);
					// A serialization failure is reported to the user instead of being thrown.
					MessageBox.Show(ex.Message, ConfigAppDomain.GetComponentName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// Returns focus to this form after the file dialog and message box close.
			Focus();
		}

		public void bidData_CancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void FormHtmlReader_Load(object sender, EventArgs e)
		{
			SetPosition();
		}

		private void FormHtmlReader_FormClosing(object sender, FormClosingEventArgs e)
		{
			SavePosition();
		}

		/// <summary>
		/// Browse initial path
		/// </summary>
		/// <param name="initialPath"></param>
		public void InitializeHtmlFileBrowseAndColorLegendControls(string initialPath)
		{
			// Any exception while building these controls is swallowed, which leaves the form
			// without the file picker and legend.
			try
			{
				// If the main panel is not found by name, nothing is added.
				TableLayoutPanel ctr = bidData.GetControlByName("tableLayoutPanelMainControl") as TableLayoutPanel;

				if (ctr != null)
				{
					_ucFileSelection = new UCSelectedFile();
					_ucFileSelection.SetInitialPath(initialPath);
					_ucFileSelection.SelectNewFileExternalEvent += buttonSelectNewFile_Click;

					ColorsLegendBase uclc = new ColorsLegendBase();
					uclc.Dock = DockStyle.Fill;


					uclc.InitializeDefaultColors();
					uclc.InitializeAdditionalColors(GlobalParametersOpenings.LegendColorValues());

					TableLayoutPanel tlp = new TableLayoutPanel();
					tlp.Name = "tableLayoutBrowseAndLegend";
					tlp.ColumnCount = 2;

					// The first column sizes to the file picker, and the second takes the
					// remaining width for the legend.
					tlp.ColumnStyles.Add(new ColumnStyle());
					tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

					tlp.RowCount = 1;
					tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

					tlp.AutoSize = true;
					tlp.Dock = DockStyle.Fill;
					tlp.Controls.Add(_ucFileSelection, 0, 0);
					tlp.Controls.Add(uclc, 1, 0);

					ctr.Controls.Add(tlp, 0, 0);

					// Only on a first opening, with no saved position, is the form widened so the
					// first legend entries fit. For example, entries 100, 80 and 90 wide give
					// defWidth 106 + 86 + 96 = 288. Against a 200-wide panel, Width grows by 88.
					if (_locationX == 0 && uclc.flowLayoutPanelColorValues.Controls.Count > 0)
					{
						int tableWidth = uclc.flowLayoutPanelColorValues.Width;
						int defWidth = 0;
						for (int i = 0; i < uclc.flowLayoutPanelColorValues.Controls.Count; i++)
						{
							defWidth += uclc.flowLayoutPanelColorValues.Controls[i].Width + 6;
							// The loop stops after index 2, so at most three entries are measured.
							if(i == 2) //First win size to open
								break;
						}
						if (defWidth > tableWidth)
							Width = Width - tableWidth + defWidth;
					}
				}
			}
			catch (Exception)
			{
				// ignored
			}
		}



		public void buttonSelectNewFile_Click(object sender, EventArgs e)
		{
			// The selection work runs as a task in the modeless reader domain through an external
			// event, not directly inside the click handler.
			TaskExecutor.ExecuteTaskModalOrModlessWithExternalEvent(
				SelectNewHTMLFile,
				ReaderShowManger.ModelessDomainName);
		}

		private void SelectNewHTMLFile()
		{
			// A fresh core built from the document holder's UiApp drives the parsers. _coCore is
			// used afterwards to collect elements for inserted pairs.
			CoBimCoreManager core = new(bidData.DocumentHolder.UiApp);

			BrowseInterferenceFileWithDetailedReportExec frmHtmlReader =
				new BrowseInterferenceFileWithDetailedReportExec(core, new MepHtmlParser(core), new NewPairsParser(core));

			WindowHelpCommand.SetWindowHelpCommand(frmHtmlReader, EHelpWeb.GetHelpURL());

			// Dialog result needs to not be a null value
			frmHtmlReader.SetDialogResult = true;
			frmHtmlReader.InitData(bidData.DocumentHolder.UiApp,
				new ActionExecutor(bidData.DocumentHolder.UiApp), false);
			ConfigurabelWindowSettingsAutomatic.BindWindowSettingsToFile(frmHtmlReader,
				"ReadInterferenceWindowSettings.xml", true, true);

			// A cancelled or closed dialog leaves the current grid and path unchanged.
			if (frmHtmlReader.ShowDialog() != true) return;

			_ucFileSelection.textBoxFilePath.Text = frmHtmlReader.HtmlFilePath;

			// AllElements is cleared first. Inserted pairs then replace it, and read pairs are
			// appended after them.
			bidData.BidDataHolder.AllElements = new List<ElementInfoCS>();

			this.bidData.COData = frmHtmlReader.ModelData;
			if (!this.bidData.COData.InsertedPairs.IsNullOrEmpty())
			{
				// Elements are collected for the inserted pairs before those pairs are converted
				// into grid entries.
				_coCore.BimParser.CollectElementsForElementPairs(this.bidData.COData.InsertedPairs, false);
				this.bidData.BidDataHolder.AllElements = bidData.COData.InsertedPairs.ConvertElementPairsToElementInfoCSList(bidData.DocumentHolder.CurrentProjectDocument);
			}

			if (!this.bidData.COData.ReadPairs.IsNullOrEmpty())
			{
				this.bidData.BidDataHolder.AllElements.AddRange(bidData.COData.ReadPairs.ConvertElementPairsToElementInfoCSList(bidData.DocumentHolder.CurrentProjectDocument));

				// If every read pair is ByOffset, the offset columns are shown. If every one is
				// DefinedSize, the defined-size columns are shown. A mix of both gets the general
				// column set.
				if (this.bidData.COData.ReadPairs.All(x => x.OpeningDimensionsType == OpeningSizeType.ByOffset))
				{
					bidData.BidDataHolder.AdditionalVisibleColumns = GlobalParametersOpenings.AdditionalHtmlOpeningColumnsByOffset();
				}
				
				else if (this.bidData.COData.ReadPairs.All(x => x.OpeningDimensionsType == OpeningSizeType.DefinedSize))
				{
					bidData.BidDataHolder.AdditionalVisibleColumns = GlobalParametersOpenings.AdditionalHtmlOpeningColumnsDefinedSize();
				}
				else
				{
					bidData.BidDataHolder.AdditionalVisibleColumns = GlobalParametersOpenings.AdditionalHtmlOpeningColumns();
				}
			}

			// The table and tree are rebuilt even when both pair lists are empty, which leaves an
			// empty table.
			this.bidData.BidDataHolder.BuildTable(false, false);
			this.bidData.UpdateTree();
			
		}


		#region WindowPosition
		/// <summary>
		/// Saves the forms position.
		/// </summary>
		private void SavePosition()
		{
			_locationX = this.Location.X;
			_locationY = this.Location.Y;
			height = this.Height;
			width = this.Width;

			try
			{
				// A failure to read the splitter distance is ignored, so the position and size
				// saved above are kept.
				_splitterDistance = bidData.splitContainerTreeAndDataGridView.SplitterDistance;
			}
			catch
			{
				// ignored
			}
		}

		/// <summary>
		/// This method will perform a 
		/// restore to the forms previous position.
		/// </summary>
		private void SetPosition()
		{
			// A form actually closed at X = 0 counts as unsaved and reopens at 100, 100 with its
			// default size.
			if (_locationX != 0)
			{
				this.Location = new Point(_locationX, _locationY);
				this.Size = new Size(width, height);
				try
				{
					// Restoring the splitter can throw, for example for an out-of-range value.
					// That step is skipped, but the position and size are kept.
					bidData.splitContainerTreeAndDataGridView.SplitterDistance = _splitterDistance;
				}
				catch
				{
					// ignored
				}
			}
			else
			{
				this.Location = new Point(100, 100);
			}
		}
		#endregion

		public void OpenHelp(object sender, HelpEventArgs hlpevent)
		{
			ConfigAppDomain.ShowHelp();
		}

		protected virtual void FormHtmlReader_Shown(object sender, EventArgs e)
		{
			try
			{
				// Errors while selecting elements in the project are ignored so that cell coloring
				// below still runs.
				bidData._elementViewControl?.SelectElementsInProject(false);//better performance still reopen faster
			} 
			catch
			{
				// ignored
			}
			bidData.ColorCells();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets up the designer layout: a single docked bidData control, fixed start position and
		/// the Load, Shown and FormClosing handlers that restore position, color cells and save
		/// position.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormHtmlReader));
			bidData = new UcBidDataCO();
			SuspendLayout();
			// 
			// bidData
			// 
			bidData.AllowMultiCategory = true;
			bidData.COData = null;
			bidData.CONFIG = null;
			bidData.Dock = DockStyle.Fill;
			bidData.DocumentHolder = null;
			bidData.GroupFields = null;
			bidData.ITreeViewController = null;
			bidData.Location = new Point(6, 6);
			bidData.Margin = new Padding(15);
			bidData.Name = "bidData";
			bidData.Size = new Size(919, 340);
			bidData.TabIndex = 0;
			bidData.TreeRows = null;
			bidData.TreeViewRootName = null;
			// 
			// FormHtmlReader
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(931, 352);
			Controls.Add(bidData);
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			Location = new Point(100, 100);
			MinimumSize = new Size(603, 184);
			Name = "FormHtmlReader";
			Padding = new Padding(6);
			StartPosition = FormStartPosition.Manual;
			Text = "Read Interference Check Data";
			FormClosing += FormHtmlReader_FormClosing;
			Load += FormHtmlReader_Load;
			Shown += FormHtmlReader_Shown;
			ResumeLayout(false);
		}
	}
}
