using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.XmlStylesKit;

namespace TELTATRO.XmlStylesEditorKit
{
	/// <summary>
	/// The view of an XmlStylesEditor: the tag tree on the left; on the right the medium and a grid of the
	/// selected style's properties, whose Value cells the user edits. A cleared value removes the style's own
	/// value, so the inherited one shows.
	/// </summary>
	public class XmlStylesEditorView : UserControl, IResponder, IPaneView
	{
		private XmlStylesEditor mEditor;
		private ComboBox mMedium;
		private DataGridView mProperties;
		private bool mLoading;

		public XmlStylesEditorView(XmlStylesEditor editor)
		{
			mEditor = editor;
			TagTree = new TreeView() { Dock = DockStyle.Left, Width = 200, HideSelection = false };
			mMedium = new ComboBox() { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
			mMedium.Items.AddRange(Enum.GetNames(typeof(Medium)));
			mMedium.SelectedIndex = 0;
			mProperties = new DataGridView()
			{
				Dock = DockStyle.Fill,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				RowHeadersVisible = false,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
			};
			mProperties.Columns.Add("Property", StringManager.Get(typeof(XmlStylesEditor), 2, "Property"));
			mProperties.Columns.Add("Value", StringManager.Get(typeof(XmlStylesEditor), 3, "Value"));
			mProperties.Columns["Property"].ReadOnly = true;

			Panel style = new Panel() { Dock = DockStyle.Fill };
			style.Controls.Add(mProperties);
			style.Controls.Add(mMedium);
			// Docking goes from the last control added to the first: the tree, the splitter, then the rest.
			Controls.Add(style);
			Controls.Add(new Splitter() { Dock = DockStyle.Left });
			Controls.Add(TagTree);

			TagTree.AfterSelect += (sender, e) => ReloadProperties();
			mMedium.SelectedIndexChanged += (sender, e) => ReloadProperties();
			mProperties.CellValueChanged += Properties_CellValueChanged;
		}

		public TreeView TagTree { get; private set; }

		/// <summary>"Tag" or "Tag.Class" of the selected node; null when none is selected.</summary>
		public string SelectedSelector
		{
			get { return TagTree.SelectedNode == null ? null : TagTree.SelectedNode.Name; }
			set
			{
				TreeNode[] found = value == null ? new TreeNode[0] : TagTree.Nodes.Find(value, true);
				TagTree.SelectedNode = found.Length > 0 ? found[0] : null;
			}
		}

		/// <summary>
		/// Rebuilds the tree from the document; keepState keeps the expanded nodes expanded.
		/// </summary>
		public void ReloadTagTree(bool keepState)
		{
			List<string> expanded = new List<string>();
			foreach (TreeNode node in TagTree.Nodes)
				if (keepState && node.IsExpanded)
					expanded.Add(node.Name);

			XmlComputedStylesDocument stylesheet = mEditor.Stylesheet;
			TagTree.BeginUpdate();
			TagTree.Nodes.Clear();
			foreach (string tag in stylesheet.CollectStyles())
			{
				if (!XmlStylesDocument.AppliesTo(stylesheet.MasterDocument.LookupStyleClass(new XmlStyleSelector(tag, null)), mEditor.StyleFilters))
					continue;
				TreeNode node = TagTree.Nodes.Add(tag, tag);
				foreach (string className in stylesheet.CollectClasses(tag, null))
				{
					XmlStyleSelector selector = new XmlStyleSelector(tag, className);
					if (XmlStylesDocument.AppliesTo(stylesheet.MasterDocument.LookupStyleClass(selector), mEditor.StyleFilters))
						node.Nodes.Add(selector.ToString(), className);
				}
				if (expanded.Contains(tag))
					node.Expand();
			}
			TagTree.EndUpdate();
			ReloadProperties();
		}

		/// <summary>
		/// Lists the properties the definition gives the selected style (and its class), and those the document
		/// sets, with their values in the chosen medium.
		/// </summary>
		public void ReloadProperties()
		{
			mLoading = true;
			mProperties.Rows.Clear();
			if (SelectedSelector != null)
			{
				XmlComputedStylesDocument stylesheet = mEditor.Stylesheet;
				XmlStyleSelector selector = new XmlStyleSelector(SelectedSelector);
				StringList names = new StringList();
				foreach (XmlNode node in stylesheet.MasterDocument.CollectPropertyNodes(selector))
					if (XmlStylesDocument.AppliesTo(node, mEditor.PropertyFilters))
						names.Add(node.Attributes["Name"].Value);
				foreach (XmlNode node in stylesheet.SourceDocument.CollectPropertyNodes(selector))
					names.Add(node.Attributes["Name"].Value);
				foreach (string name in names.Distinct())
					mProperties.Rows.Add(name, stylesheet.GetProperty(selector, name, (string)mMedium.SelectedItem));
			}
			mLoading = false;
		}

		private void Properties_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (mLoading || e.RowIndex < 0)
				return;
			DataGridViewRow row = mProperties.Rows[e.RowIndex];
			string value = row.Cells["Value"].Value as string;
			mEditor.SetProperty(new XmlStyleSelector(SelectedSelector), (string)row.Cells["Property"].Value,
				string.IsNullOrEmpty(value) ? null : value, (string)mMedium.SelectedItem);
		}
	}
}
