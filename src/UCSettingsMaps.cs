/*
 * A WinForms user control for browsing and editing a hierarchy of maps kept on a server reached
 * through the tray form's WcfProxy. After load, a one-shot timer builds the tree recursively by
 * ParentMapId. Selecting a node fills the grid with that node's direct children; each row keeps
 * its MapLocal in Tag and shows an image fetched from the server's Maps folder. The add, edit,
 * delete and set-as-default handlers are wired to both context menu items and bottom icon buttons;
 * they call the proxy and then patch the tree and grid in place, finding items by MapLocal.Id. A
 * polling timer tells single left clicks, which start a drag of the row's MapLocal, from double
 * clicks, which open the edit dialog.
 */
using FontAwesome.Sharp;
using IxdeRia.Properties;
using IxdeRia.WCF;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace IxdeRia
{
	public class UCSettingsMaps : UserControl
    {
		// WCF Server connection proxy
		FormTray _fmTray;

        /// <summary>
        /// Id of the map whose tree node is selected, or 0 for the root node; it is the parent
        /// filter in LoadMaps and the ParentMapId given to new maps.
        /// </summary>
        long _nCurrentMapId;
        /// <summary>
        /// Click state shared by dgvMaps_MouseDown and timerDoubleClick_Tick: the first left press
        /// clears _bIsFirstClick and starts the timer, a second press sets _bIsDoubleClick while
        /// _nMilliseconds is below SystemInformation.DoubleClickTime, and the tick handler resets
        /// all three.
        /// </summary>
        bool _bIsFirstClick = true;
        bool _bIsDoubleClick;
        Timer timerDoubleClick = new Timer();
        int _nMilliseconds = 0;

		private System.ComponentModel.IContainer components = null;
		private SplitContainer splitContainer;
		private TreeView treeView;
		private DataGridView dgvMaps;
		private ContextMenuStrip ctxMenu;
		private ToolStripMenuItem addToolStripMenuItem;
		private ToolStripMenuItem editToolStripMenuItem;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator;
		private ToolStripMenuItem setAsDefaultToolStripMenuItem;
		private System.Windows.Forms.Panel panelBottom;
		private IconButton iconButtonAdd;
		private IconButton iconButtonDefault;
		private IconButton iconButtonDelete;
		private IconButton iconButtonEdit;
		private TableLayoutPanel tableLayoutPanel;
		/// <summary>
		/// One-shot timer started at the end of the Load handler; its tick builds the tree, so the
		/// server queries run after Load has returned.
		/// </summary>
		private Timer timer;

		public UCSettingsMaps(FormTray fmTray)
        {
			_fmTray = fmTray;

			InitializeComponent();

			// optimize graphics for rendering
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);

			dgvMaps.EnableHeadersVisualStyles = false;
			dgvMaps.ColumnHeadersDefaultCellStyle.SelectionBackColor = dgvMaps.ColumnHeadersDefaultCellStyle.BackColor;

			// Image order sets the indexes used by the tree: 0 for top-level maps, 1 for child
			// maps, 2 for the root node.
			ImageList myimages = new ImageList( );
			myimages.ImageSize = new Size( 24,24);
			myimages.ColorDepth = ColorDepth.Depth32Bit;
			myimages.Images.Add( FormsIconHelper.ToBitmap( IconChar.LayerGroup, Color.Black, 24) );
			myimages.Images.Add( FormsIconHelper.ToBitmap( IconChar.Map, Color.Black, 24) );
			myimages.Images.Add( FormsIconHelper.ToBitmap( IconChar.MapMarkerAlt, Color.Black, 24) );

			treeView.ImageList = myimages;


			// The 100 ms interval must match the 100 added to _nMilliseconds on each tick, or the
			// measured time drifts from real time.
			timerDoubleClick.Interval = 100;
			timerDoubleClick.Tick += new EventHandler(timerDoubleClick_Tick);
		}

		internal void FreeResources()
		{
			// Rimuove tutte le righe e libera lo storage
			dgvMaps.Rows.Clear( );
			// Collect, run pending finalizers, then collect again, so objects released by
			// finalizers are reclaimed in the second pass.
			GC.Collect( );
			GC.WaitForPendingFinalizers( );
			GC.Collect( );
		}
		
		/// <summary>
		/// Column order matters: column 0 holds the image and column 1 the name, and other methods
		/// index Cells[0], Cells[1] and Columns[1] directly.
		/// </summary>
		private void UCSettingsMaps_Load(object sender, EventArgs e)

		{
			Helper.SuspendDrawing( this);

			// Crea colonna immagine mappa
			DataGridViewImageColumn piccolo = new DataGridViewImageColumn( );
			piccolo.Name = "img";
			piccolo.HeaderText = Resources.StrColHdr_Image;
			piccolo.Width = 150;
			piccolo.ValuesAreIcons = true;
			dgvMaps.Columns.Add( piccolo);

			// Crea colonna testo nome mappa
			DataGridViewTextBoxColumn testo = new DataGridViewTextBoxColumn( );
			testo.ReadOnly = true;
			testo.ToolTipText = "";
			testo.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
			testo.HeaderText = Resources.StrColHdr_Name;
			testo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			// Aggiunge colonna a griglia mappe
			dgvMaps.Columns.Add( testo);


			Helper.ResumeDrawing( this);
			timer.Start( );
		}

		private void timer_Tick( object sender, EventArgs e)
		{
			// Stopping first makes the tick run only once.
			timer.Stop( );

			SuspendLayout( );

			// Crea nodo mappa
			TreeNode node = new TreeNode( Resources.StrGen_Maps);
			// The root node has no Tag, so treeView_AfterSelect maps it to id 0; its Name "Maps"
			// is the key MapFindNodeFromID looks up.
			node.ImageIndex        = 2;
			node.SelectedImageIndex = 2;
			node.Name               = "Maps";
			treeView.Nodes.Add( node);
			// Crea l'albero di navigazione delle mappe
			BuildMapTreeViewEngine( node.Nodes, 0);
			// Ordina l'albero
			this.treeView.Sort( );

			// Seleziona nodo mappa
			treeView.SelectedNode = node;
			treeView.ExpandAll( );
			ResumeLayout( );
		}

		/// <summary>
		/// Depth-first build: queries the maps whose ParentMapId equals nParentId, adds one node
		/// per map with the MapLocal as Tag, then recurses with that map's Id. A null result adds
		/// nothing. The selection-state refresh at the end runs once per call, including calls for
		/// leaves; a root with two childless maps makes three calls.
		/// </summary>
		private void BuildMapTreeViewEngine( TreeNodeCollection nodes, long nParentId)
		{
			MapLocal[] arrMaps;
			// Richiede mappe disponibili
			_fmTray.WcfProxy.QueryMapLocal( out arrMaps, "ParentMapId=" + nParentId.ToString( ));
			if ( arrMaps != null)
			{
				foreach ( MapLocal mapLocal in arrMaps)
				{
					TreeNode node = new TreeNode( mapLocal.MapName);
					node.Tag                = mapLocal;
					node.Name               = mapLocal.MapName;
					// Maps directly under the root (parent 0) get image 0, deeper maps image 1.
					node.ImageIndex         = nParentId != 0 ? 1 : 0;
					node.SelectedImageIndex = nParentId != 0 ? 1 : 0;
					nodes.Add( node);

					BuildMapTreeViewEngine( node.Nodes, mapLocal.Id);
				}
			}

			// Verifica prima mappa tramite chiamata evento, necessaria per fix mancata selezione all'avvio
			dgvMaps_SelectionChanged( null, null);
		}

		private void treeView_AfterSelect( object sender, TreeViewEventArgs e)
		{
			// Only the root node lacks a Tag; every other node holds a MapLocal.
			if ( treeView.SelectedNode.Tag == null)
				_nCurrentMapId = 0;
			else
			{
				MapLocal mapLocal = (MapLocal)treeView.SelectedNode.Tag;
				_nCurrentMapId = mapLocal.Id;
			}

			LoadMaps( );
		}

        /// <summary>
        /// Rebuilds the grid from the server each time, listing the direct children of
        /// _nCurrentMapId, sorts them by name and selects the first row.
        /// </summary>
        private void LoadMaps( )
        {
			// clear list
			dgvMaps.Rows.Clear( );

			MapLocal[] arrMaps;
			// Richiede mappe disponibili
			_fmTray.WcfProxy.QueryMapLocal( out arrMaps, "ParentMapId=" + _nCurrentMapId.ToString( ));

			foreach ( MapLocal map in arrMaps)
			{
				// Nuova riga
				DataGridViewRow dataRow = new DataGridViewRow( );
				// Aggiunge id mappa a riga
				dataRow.Tag = map;
				// Quadruplica altezza righe
				dataRow.Height = dataRow.Height * 4;

				// Aggiunge celle
				DataGridViewImageCell cellImg = new DataGridViewImageCell( );
				Stream fileStream;
				// The image path is the Maps folder plus MapImage; when no stream comes back, the
				// image cell stays empty but the row is still added.
				_fmTray.WcfProxy.GetFile( @"Maps\" + map.MapImage, out fileStream);
				if ( fileStream != null)
				{
					Image imgTemp = Image.FromStream( fileStream);
					// The default map gets a blue check merged onto it, with imgTemp.Height / 3
					// passed as both offsets, e.g. 100 and 100 for a 300-pixel-high image.
					if ( map.IsDefault)
						cellImg.Value = Helper.MergeImages( imgTemp, FormsIconHelper.ToBitmap( IconChar.Check, Color.Blue, 64), imgTemp.Height / 3, imgTemp.Height / 3);
					else
						cellImg.Value = imgTemp;
				}
				cellImg.ImageLayout = DataGridViewImageCellLayout.Zoom;
				dataRow.Cells.Add( cellImg);

				DataGridViewTextBoxCell cellText = new DataGridViewTextBoxCell( );
				cellText.Tag = map;
				cellText.Value = map.MapName;
				dataRow.Cells.Add( cellText);

				// Aggiunge riga
				dgvMaps.Rows.Add( dataRow);
			}

			// Ordina inizialmente
			dgvMaps.Sort( dgvMaps.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
			if ( dgvMaps.Rows.Count > 0)
				dgvMaps.Rows[0].Selected = true;
		}

		/// <summary>
		/// Sets Enabled and also darkens (43) or lightens (143) the background as a visual cue.
		/// </summary>
		private void IconButtonEnable( IconButton bt, bool bEnabled)
		{
			bt.Enabled = bEnabled;
			if ( bEnabled)
				bt.BackColor = Color.FromArgb(43, 43, 43);
			else
				bt.BackColor = Color.FromArgb(143, 143, 143);
		}

		/// <summary>
		/// Command rules: with no selection, edit, delete and set-default are all off. With a
		/// selection, edit is on; a default map cannot be deleted or set as default again. A
		/// non-default map can be deleted and, if top-level (ParentMapId 0), set as default. Other
		/// methods also call this directly with null arguments after changing the grid.
		/// </summary>
		private void dgvMaps_SelectionChanged( object sender, EventArgs e)
		{
			// Imposta comandi menu a seconda delle maps selezionate
			if ( dgvMaps.SelectedRows.Count == 0)
			{
				editToolStripMenuItem.Enabled = false;
				IconButtonEnable( iconButtonEdit, false);
				deleteToolStripMenuItem.Enabled = false;
				IconButtonEnable( iconButtonDelete, false);
				setAsDefaultToolStripMenuItem.Enabled = false;
				iconButtonDefault.Visible = false;
			}
			else
			{
				editToolStripMenuItem.Enabled = true;
				IconButtonEnable( iconButtonEdit, true);

				MapLocal mapLocal = (MapLocal)dgvMaps.SelectedRows[0].Tag;
				if ( mapLocal.IsDefault)
				{
					deleteToolStripMenuItem.Enabled = false;
					IconButtonEnable( iconButtonDelete, false);
					setAsDefaultToolStripMenuItem.Enabled = false;
					iconButtonDefault.Visible = false;
				}
				else
				{
					deleteToolStripMenuItem.Enabled = true;
					IconButtonEnable( iconButtonDelete, true);
					if ( mapLocal.ParentMapId == 0)
					{
						// Può impostare come default solo se esterna
						setAsDefaultToolStripMenuItem.Enabled = true;
						iconButtonDefault.Visible = true;
					}
				}
			}
		}

		private void addToolStripMenuItem_Click( object sender, EventArgs e)
		{
			MapLocal[] arrMaps;
			// An empty filter fetches all maps; the list is given to the dialog and, when empty,
			// makes the new map the default.
			_fmTray.WcfProxy.QueryMapLocal( out arrMaps, "");

			FormMapNew dlg = new FormMapNew( _fmTray, arrMaps);
			if ( dlg.ShowDialog( ) != System.Windows.Forms.DialogResult.OK)
				return;

			// Legge file mappa da disco locale
			Stream fileStream = System.IO.File.OpenRead( dlg.tbFileName.Text);
			if ( fileStream == null)
			{
				MessageBox.Show( Resources.StrUCSettingsMap_FileError, _fmTray.GetApplicationTitle( ), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Uploada file a server dati
			CommunicationResult reply = _fmTray.WcfProxy.PutFile( @"Maps\" + Path.GetFileName( dlg.tbFileName.Text), fileStream);
			if ( reply != CommunicationResult.Ok)
			{
				MessageBox.Show( Resources.StrUCSettingsMap_UploadError, _fmTray.GetApplicationTitle( ), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Registra mappa su server dati
			MapLocal mapLocal = new MapLocal( );
			// The new map becomes a child of the selected tree node, which is also the node it is
			// added under below.
			mapLocal.ParentMapId = _nCurrentMapId;
			mapLocal.IsDefault   = arrMaps.GetLength(0) == 0;
			mapLocal.MapName     = dlg.tbDescription.Text;
			mapLocal.MapImage    = Path.GetFileName( dlg.tbFileName.Text);
			mapLocal.Scale       = 0;
			long nId;
			reply = _fmTray.WcfProxy.InsertMapLocal( mapLocal, out nId);
			// Once the insert succeeds, the server id replaces the local one, so later Id-based
			// lookups find this row and node.
			if ( reply != CommunicationResult.Ok) return;
			mapLocal.Id = nId;

			// Aggiunge a interfaccia grafica
			Helper.SuspendDrawing( this);

			// Nuova riga
			DataGridViewRow dataRow = new DataGridViewRow( );
			// Aggiunge id mappa a riga
			dataRow.Tag = mapLocal;
			// Quadruplica altezza righe
			dataRow.Height = dataRow.Height * 4;

			// Aggiunge celle
			DataGridViewImageCell cellImg = new DataGridViewImageCell( );
			// The row image is downloaded again from the server after the upload, and no check
			// mark is merged here.
			_fmTray.WcfProxy.GetFile( @"Maps\" + mapLocal.MapImage, out fileStream);
			if ( fileStream != null)
				cellImg.Value = Image.FromStream( fileStream);
			else
				cellImg.Value = null;
			cellImg.ImageLayout = DataGridViewImageCellLayout.Zoom;
			dataRow.Cells.Add( cellImg);

			DataGridViewTextBoxCell cellText = new DataGridViewTextBoxCell( );
			cellText.Tag = mapLocal;
			cellText.Value = mapLocal.MapName;
			dataRow.Cells.Add( cellText);

			// Aggiunge riga
			dgvMaps.Rows.Add( dataRow);
			// Ordina
			dgvMaps.Sort( dgvMaps.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
			// Aggiorna comandi
			dgvMaps_SelectionChanged(sender, e);

			// Attiva nodo
			var newNode = new TreeNode( mapLocal.MapName);
			newNode.Tag                = mapLocal;
			newNode.Name               = mapLocal.MapName;
			newNode.ImageIndex         = mapLocal.ParentMapId != 0 ? 1 : 0;
			newNode.SelectedImageIndex = mapLocal.ParentMapId != 0 ? 1 : 0;
			TreeNode node = treeView.SelectedNode;
			node.Nodes.Add( newNode);
			// Ordina l'albero
			this.treeView.Sort( );

			// Attiva evento per ricaricare lista maps del nodo corrente
			treeView.SelectedNode = node;
			Helper.ResumeDrawing( this);
		}

		private void editToolStripMenuItem_Click( object sender, EventArgs e)
		{
			// Works on the row of the current cell; right-clicks and selection set CurrentCell
			// before this runs.
			MapLocal mapLocal = (MapLocal)dgvMaps.Rows[dgvMaps.CurrentCell.RowIndex].Tag;

			MapIcon[] arrIconsOriginal;
			// The icons already linked to this map are loaded to seed the dialog's ListIcon.
			_fmTray.WcfProxy.QueryMapIcon( out arrIconsOriginal, "refMap=" + mapLocal.Id.ToString( ));

			FormMapEdit dlg = new FormMapEdit( _fmTray, mapLocal);
			foreach ( MapIcon mapIcon in arrIconsOriginal)
				dlg.ListIcon.Add( mapIcon);
			if ( dlg.ShowDialog( ) != System.Windows.Forms.DialogResult.OK) return;

			// The dialog's own MapLocal is used from here on, since the tree, grid and server
			// update all take it.
			mapLocal = dlg._mapLocal;

			// Aggiorna a interfaccia grafica
			EditItem( mapLocal);

			// Elimina vecchie MapIcon da server dati
			foreach ( MapIcon mapIcon in arrIconsOriginal)
				_fmTray.WcfProxy.DeleteMapIcon( mapIcon);
			// Aggiunge nuove MapIcon a server dati
			foreach ( MapIcon mapIcon in dlg.ListIcon)
			{
				long nId;
				_fmTray.WcfProxy.InsertMapIcon( mapIcon, out nId);
			}

			// Modifica map by server dati
			_fmTray.WcfProxy.UpdateMapLocal( mapLocal);
		}
		
		private void deleteToolStripMenuItem_Click( object sender, EventArgs e)
		{
			// Guards run in order: a default map is refused, a map with children is refused, then
			// the confirmation text depends on whether icons reference the map.
			MapLocal mapLocal = (MapLocal)dgvMaps.Rows[dgvMaps.CurrentCell.RowIndex].Tag;

			// Non può cancellare map di default
			if ( mapLocal.IsDefault)
			{
				MessageBox.Show( Resources.StrUCSettingsMap_MB_CannotDelDefaultMap, _fmTray.GetApplicationTitle( ), MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return;
			}

			// Non può cancellare map se esistono mappe di livello inferiore
			MapLocal[] arrMaps;
			_fmTray.WcfProxy.QueryMapLocal( out arrMaps, "ParentMapId=" + mapLocal.Id.ToString( ));
			if ( arrMaps.GetLength(0) > 0)
			{
				MessageBox.Show( Resources.StrUCSettingsMap_MB_CannotDelMapChilds, _fmTray.GetApplicationTitle( ), MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return;
			}

			// Controlla esistenza collegamenti con mappa su Icone
			MapIcon[] arrMapIcons;
			_fmTray.WcfProxy.QueryMapIcon( out arrMapIcons, "refMap=" + mapLocal.Id.ToString( ));
			if ( arrMapIcons.Length > 0)
			{
				if ( MessageBox.Show( Resources.StrUCSettingsMap_MB_DelMapReferenceAsk + "\n\n" + Resources.StrUCSettingsMap_MB_DelMapReferenceAsk1, _fmTray.GetApplicationTitle( ), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) 
					return;
			}
			else
			{
				// Chiede conferma per cancellazione
				if ( MessageBox.Show( Resources.StrUCSettingsMap_MB_DelMapAsk, _fmTray.GetApplicationTitle( ), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) 
					return;
			}

			// Cancella map a server dati
			_fmTray.WcfProxy.DeleteMapLocal( mapLocal);

			// Aggiorna a interfaccia grafica
			RemoveItem( mapLocal);
		}

		private void setAsDefaultToolStripMenuItem_Click( object sender, EventArgs e)
		{
			MapLocal mapLocal = (MapLocal)dgvMaps.Rows[dgvMaps.CurrentCell.RowIndex].Tag;
			// For an already default map nothing happens.
			if ( mapLocal.IsDefault) return;

			// Poiché l'elemento selezionato non è il default, allora ne esiste uno impostato
			// Rimuove grafica Default esistente
			foreach ( DataGridViewRow dataRow in dgvMaps.Rows)
			{
				var mapLocalTemp = ((MapLocal)dataRow.Tag);
				if ( mapLocalTemp.IsDefault)
				{
					// Cambia attributo Default a mappa trovata
					mapLocalTemp.IsDefault = false;
					dataRow.Tag = mapLocalTemp;
					// Modifica map by server dati
					_fmTray.WcfProxy.UpdateMapLocal( mapLocalTemp);

					// Rimuove bandiera immagine mappa originale
					var cel = ((DataGridViewImageCell)dataRow.Cells[0]);
					((Image)cel.Value)?.Dispose();
					cel.Value = null;
					Stream fileStreamTemp;
					_fmTray.WcfProxy.GetFile( @"Maps\" + mapLocalTemp.MapImage, out fileStreamTemp);
					// If the file is missing, the cell stays empty and the search ends.
					if ( fileStreamTemp == null) break;
					cel.Value = Image.FromStream( fileStreamTemp);

					// Esce da ricerca Default
					break;
				}
			}

			// Scrive mappa come default
			var selectedRow = dgvMaps.Rows[dgvMaps.CurrentCell.RowIndex];

			var celImg = ((DataGridViewImageCell)selectedRow.Cells[0]);
			((Image)celImg.Value)?.Dispose( );
			celImg.Value = null;
			// Legge file mappa originale da server dati
			Stream fileStream;
			// The selected map's image is fetched again rather than reused, so the check is merged
			// onto a clean copy.
			_fmTray.WcfProxy.GetFile( @"Maps\" + mapLocal.MapImage, out fileStream);
			if ( fileStream != null)
			{
				Image imgTemp = Image.FromStream( fileStream);
				celImg.Value = Helper.MergeImages( imgTemp, FormsIconHelper.ToBitmap( IconChar.Check, Color.Blue, 64), imgTemp.Height / 3, imgTemp.Height / 3);
			}

			mapLocal.IsDefault = true;
			selectedRow.Tag = mapLocal;

			// Aggiorna map a server dati
			_fmTray.WcfProxy.UpdateMapLocal( mapLocal);

			deleteToolStripMenuItem.Enabled = false;
			iconButtonDelete.Enabled        = false;
			setAsDefaultToolStripMenuItem.Enabled = false;
			iconButtonDefault.Visible       = false;

			// Deve forzare aggiornamento grafico griglia, altrimenti rimane traccia immagine precedente
			dgvMaps.Invalidate( );
		}

		// Aggiorna nodo e riga in base a MapLocal.Id
		internal void EditItem( MapLocal mapLocal)
		{
			// Ricerca nodo tramite Tag
			TreeNode node = MapFindNodeFromID( mapLocal.Id);
			if ( node != null)
			{
				// Modifica tag locale
				node.Tag = mapLocal;
				// Modifica descrizione
				node.Text = mapLocal.MapName;
			}

			// Ricerca riga da aggiornare tramite Id e aggiorna il tag
			foreach ( DataGridViewRow dataRow in dgvMaps.Rows)
			{
				if ( ((MapLocal)dataRow.Tag).Id == mapLocal.Id)
				{
					dataRow.Tag = mapLocal;

					// Modifica descrizione
					DataGridViewTextBoxCell cellText = new DataGridViewTextBoxCell( );
					cellText.Tag = mapLocal;
					cellText.Value = mapLocal.MapName;
					// The whole name cell is replaced with a new one carrying the updated map.
					dataRow.Cells[1] = cellText;
					break;
				}
			}

			// Sorting needs column 1, which exists only after the Load handler has added the
			// columns.
			if ( dgvMaps.Columns.Count > 0)
				dgvMaps.Sort( dgvMaps.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
			dgvMaps_SelectionChanged( null, null);
		}

		// Rimuove nodo e riga in base a MapLocal.Id
		internal void RemoveItem( MapLocal mapLocal)
		{
			// Any node found for a nonzero id lies below the root, so its Parent is set.
			TreeNode node = MapFindNodeFromID( mapLocal.Id);
			if ( node != null)
				node.Parent.Nodes.Remove( node);

			// Ricerca riga da cancellare tramite Id
			foreach ( DataGridViewRow dataRow in dgvMaps.Rows)
			{
				if ( ((MapLocal)dataRow.Tag).Id == mapLocal.Id)
				{
					// Removal ends the loop at once, since changing the row collection while
					// enumerating it is not allowed.
					dgvMaps.Rows.RemoveAt( dataRow.Index);
					break;
				}
			}

			if ( dgvMaps.Columns.Count > 0)
				dgvMaps.Sort( dgvMaps.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
			dgvMaps_SelectionChanged( null, null);
		}

		/// <summary>
		/// Id 0 returns the root node by key; any other id is searched depth-first through the
		/// root's children, returning the first match or null. Every node below the root must hold
		/// a MapLocal Tag for the casts to work.
		/// </summary>
		private TreeNode MapFindNodeFromID( long nId)
		{
			// Se id nullo, allora è root
			if ( nId == 0)
			{
				return treeView.Nodes["Maps"];
			}

			// Ricerca da nodi primo livello
			TreeNode nodeSearch;
			foreach ( TreeNode node in treeView.Nodes["Maps"].Nodes)
			{
				if ( ((MapLocal)node.Tag).Id == nId) return node;

				nodeSearch = MapFindNodeFromIDEngine( node, nId);
				if ( nodeSearch != null) return nodeSearch;
			}
			return null;
		}

		/// <summary>
		/// Recursive step of the search: checks each child, then that child's subtree, before
		/// moving to the next sibling.
		/// </summary>
		private TreeNode MapFindNodeFromIDEngine( TreeNode rootNode, long nId)
		{
			foreach ( TreeNode node in rootNode.Nodes)
			{
				if ( ((MapLocal)node.Tag).Id == nId) return node;

				TreeNode nodeSearch = MapFindNodeFromIDEngine( node, nId);
				if ( nodeSearch != null) return nodeSearch;
			}
			return null;
		}

		private void dgvMaps_MouseDown( object sender, MouseEventArgs e)
		{
			// Left presses count only when the grid has rows and a current cell, because the tick
			// handler reads the current row.
			if ( e.Button == System.Windows.Forms.MouseButtons.Left && dgvMaps.Rows.Count > 0 && dgvMaps.CurrentCell != null)
			{
				// Verifica se è un doppio click
				if ( _bIsFirstClick)
				{
					_bIsFirstClick = false;
					timerDoubleClick.Start( );
				}
				else if ( _nMilliseconds < SystemInformation.DoubleClickTime)
					_bIsDoubleClick = true;
			}
			// Attiva pop-up se evento click destro
			else if ( e.Button == MouseButtons.Right)
			{
				// A right-click selects the row under the pointer and sets CurrentCell there, so
				// the command handlers, which read CurrentCell.RowIndex, act on that row; clicks
				// outside rows are ignored.
				DataGridView.HitTestInfo hitTestInfo = dgvMaps.HitTest( e.X, e.Y);
				if ( hitTestInfo.RowIndex < 0) return;

				dgvMaps.ClearSelection( );
				dgvMaps.Rows[hitTestInfo.RowIndex].Selected = true;
				dgvMaps.CurrentCell = dgvMaps.Rows[hitTestInfo.RowIndex].Cells[0];
			}
		}

		private void timerDoubleClick_Tick( object sender, EventArgs e)
		{
			// With a DoubleClickTime of 500 ms, the fifth tick reaches 500 and ends the wait.
			_nMilliseconds += 100; 
			if ( _nMilliseconds >= SystemInformation.DoubleClickTime)
			{
				// Disattiva timer
				timerDoubleClick.Stop( );

				// Verifica se è stato attivato evento doppio click
				if ( _bIsDoubleClick)
				{
					// Richiama evento modifica mappa
					editToolStripMenuItem_Click( sender, e);
				}
				else
				{
					// Trascina riga selezionata
					MapLocal mapLocal = (MapLocal)dgvMaps.Rows[dgvMaps.CurrentCell.RowIndex].Tag;
					// A drag starts only for non-default maps and only if the left button is still
					// held when the wait ends, carrying the MapLocal as a Copy operation.
					if ( !mapLocal.IsDefault && Control.MouseButtons == MouseButtons.Left)
						dgvMaps.DoDragDrop( mapLocal, DragDropEffects.Copy);
				}


				// Reset variabili
				_bIsFirstClick = true;
				_bIsDoubleClick = false;
				_nMilliseconds = 0;
			}
		}

		protected override void Dispose( bool disposing)
		{
			// Disposes the components container, which owns the context menu and the load timer.
			if ( disposing && ( components != null))
			{
				components.Dispose( );
			}
			base.Dispose( disposing);
		}

		/// <summary>
		/// Designer layout: a table panel holds a split container with the tree on the left and, on
		/// the right, the grid above a bottom panel of four icon buttons. Each button and its
		/// matching context menu item share one Click handler.
		/// </summary>
		private void InitializeComponent( )
		{
			this.components = new System.ComponentModel.Container( );
			this.splitContainer = new System.Windows.Forms.SplitContainer( );
			this.treeView = new System.Windows.Forms.TreeView( );
			this.panelBottom = new System.Windows.Forms.Panel( );
			this.iconButtonDefault = new FontAwesome.Sharp.IconButton( );
			this.iconButtonDelete = new FontAwesome.Sharp.IconButton( );
			this.iconButtonEdit = new FontAwesome.Sharp.IconButton( );
			this.iconButtonAdd = new FontAwesome.Sharp.IconButton( );
			this.dgvMaps = new System.Windows.Forms.DataGridView( );
			this.ctxMenu = new System.Windows.Forms.ContextMenuStrip( this.components);
			this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator( );
			this.setAsDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel( );
			this.timer = new System.Windows.Forms.Timer( this.components);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit( );
			this.splitContainer.Panel1.SuspendLayout( );
			this.splitContainer.Panel2.SuspendLayout( );
			this.splitContainer.SuspendLayout( );
			this.panelBottom.SuspendLayout( );
			((System.ComponentModel.ISupportInitialize)(this.dgvMaps)).BeginInit( );
			this.ctxMenu.SuspendLayout( );
			this.tableLayoutPanel.SuspendLayout( );
			this.SuspendLayout( );
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Location = new System.Drawing.Point( 3, 3);
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Panel1.Controls.Add( this.treeView);
			this.splitContainer.Panel2.Controls.Add( this.panelBottom);
			this.splitContainer.Panel2.Controls.Add( this.dgvMaps);
			this.splitContainer.Size = new System.Drawing.Size( 823, 733);
			this.splitContainer.SplitterDistance = 245;
			this.splitContainer.TabIndex = 0;
			// 
			// treeView
			// 
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.Font = new System.Drawing.Font( "Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.treeView.HideSelection = false;
			this.treeView.ItemHeight = 24;
			this.treeView.Location = new System.Drawing.Point( 0, 0);
			this.treeView.Name = "treeView";
			this.treeView.Size = new System.Drawing.Size( 245, 733);
			this.treeView.TabIndex = 0;
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler( this.treeView_AfterSelect);
			// 
			// panelBottom
			// 
			this.panelBottom.BackColor = System.Drawing.SystemColors.GrayText;
			this.panelBottom.Controls.Add( this.iconButtonDefault);
			this.panelBottom.Controls.Add( this.iconButtonDelete);
			this.panelBottom.Controls.Add( this.iconButtonEdit);
			this.panelBottom.Controls.Add( this.iconButtonAdd);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point( 0, 664);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size( 574, 69);
			this.panelBottom.TabIndex = 1;
			// 
			// iconButtonDefault
			// 
			this.iconButtonDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.iconButtonDefault.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
			this.iconButtonDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iconButtonDefault.IconChar = FontAwesome.Sharp.IconChar.Check;
			this.iconButtonDefault.IconColor = System.Drawing.Color.White;
			this.iconButtonDefault.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.iconButtonDefault.IconSize = 18;
			this.iconButtonDefault.Location = new System.Drawing.Point( 412, 7);
			this.iconButtonDefault.Name = "iconButtonDefault";
			this.iconButtonDefault.Size = new System.Drawing.Size( 35, 34);
			this.iconButtonDefault.TabIndex = 3;
			this.iconButtonDefault.UseMnemonic = false;
			this.iconButtonDefault.UseVisualStyleBackColor = false;
			this.iconButtonDefault.Click += new System.EventHandler( this.setAsDefaultToolStripMenuItem_Click);
			// 
			// iconButtonDelete
			// 
			this.iconButtonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.iconButtonDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
			this.iconButtonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iconButtonDelete.IconChar = FontAwesome.Sharp.IconChar.Minus;
			this.iconButtonDelete.IconColor = System.Drawing.Color.White;
			this.iconButtonDelete.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.iconButtonDelete.IconSize = 18;
			this.iconButtonDelete.Location = new System.Drawing.Point( 495, 7);
			this.iconButtonDelete.Name = "iconButtonDelete";
			this.iconButtonDelete.Size = new System.Drawing.Size( 35, 34);
			this.iconButtonDelete.TabIndex = 2;
			this.iconButtonDelete.UseMnemonic = false;
			this.iconButtonDelete.UseVisualStyleBackColor = false;
			this.iconButtonDelete.Click += new System.EventHandler( this.deleteToolStripMenuItem_Click);
			// 
			// iconButtonEdit
			// 
			this.iconButtonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.iconButtonEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
			this.iconButtonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iconButtonEdit.IconChar = FontAwesome.Sharp.IconChar.Edit;
			this.iconButtonEdit.IconColor = System.Drawing.Color.White;
			this.iconButtonEdit.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.iconButtonEdit.IconSize = 24;
			this.iconButtonEdit.Location = new System.Drawing.Point( 536, 7);
			this.iconButtonEdit.Name = "iconButtonEdit";
			this.iconButtonEdit.Size = new System.Drawing.Size( 35, 34);
			this.iconButtonEdit.TabIndex = 1;
			this.iconButtonEdit.UseMnemonic = false;
			this.iconButtonEdit.UseVisualStyleBackColor = false;
			this.iconButtonEdit.Click += new System.EventHandler( this.editToolStripMenuItem_Click);
			// 
			// iconButtonAdd
			// 
			this.iconButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.iconButtonAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
			this.iconButtonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iconButtonAdd.IconChar = FontAwesome.Sharp.IconChar.Plus;
			this.iconButtonAdd.IconColor = System.Drawing.Color.White;
			this.iconButtonAdd.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.iconButtonAdd.IconSize = 18;
			this.iconButtonAdd.Location = new System.Drawing.Point( 454, 7);
			this.iconButtonAdd.Name = "iconButtonAdd";
			this.iconButtonAdd.Size = new System.Drawing.Size( 35, 34);
			this.iconButtonAdd.TabIndex = 0;
			this.iconButtonAdd.UseMnemonic = false;
			this.iconButtonAdd.UseVisualStyleBackColor = false;
			this.iconButtonAdd.Click += new System.EventHandler( this.addToolStripMenuItem_Click);
			// 
			// dgvMaps
			// 
			this.dgvMaps.AllowUserToAddRows = false;
			this.dgvMaps.AllowUserToDeleteRows = false;
			this.dgvMaps.AllowUserToResizeRows = false;
			this.dgvMaps.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvMaps.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dgvMaps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMaps.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvMaps.Location = new System.Drawing.Point( 0, 0);
			this.dgvMaps.MultiSelect = false;
			this.dgvMaps.Name = "dgvMaps";
			this.dgvMaps.ReadOnly = true;
			this.dgvMaps.RowHeadersVisible = false;
			this.dgvMaps.RowHeadersWidth = 51;
			this.dgvMaps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvMaps.Size = new System.Drawing.Size( 574, 733);
			this.dgvMaps.TabIndex = 0;
			this.dgvMaps.SelectionChanged += new System.EventHandler( this.dgvMaps_SelectionChanged);
			this.dgvMaps.MouseDown += new System.Windows.Forms.MouseEventHandler( this.dgvMaps_MouseDown);
			// 
			// ctxMenu
			// 
			this.ctxMenu.ImageScalingSize = new System.Drawing.Size( 20, 20);
			this.ctxMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.addToolStripMenuItem,
			this.editToolStripMenuItem,
			this.deleteToolStripMenuItem,
			this.toolStripSeparator,
			this.setAsDefaultToolStripMenuItem});
			this.ctxMenu.Name = "ctxMenu";
			this.ctxMenu.Size = new System.Drawing.Size( 145, 98);
			// 
			// addToolStripMenuItem
			// 
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.Size = new System.Drawing.Size( 144, 22);
			this.addToolStripMenuItem.Text = "Add...";
			this.addToolStripMenuItem.Click += new System.EventHandler( this.addToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.Font = new System.Drawing.Font( "Segoe UI", 9F, System.Drawing.FontStyle.Bold);
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size( 144, 22);
			this.editToolStripMenuItem.Text = "Edit...";
			this.editToolStripMenuItem.Click += new System.EventHandler( this.editToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size( 144, 22);
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler( this.deleteToolStripMenuItem_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size( 141, 6);
			// 
			// setAsDefaultToolStripMenuItem
			// 
			this.setAsDefaultToolStripMenuItem.Name = "setAsDefaultToolStripMenuItem";
			this.setAsDefaultToolStripMenuItem.Size = new System.Drawing.Size( 144, 22);
			this.setAsDefaultToolStripMenuItem.Text = "Set as default";
			this.setAsDefaultToolStripMenuItem.Click += new System.EventHandler( this.setAsDefaultToolStripMenuItem_Click);
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add( this.splitContainer, 0, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point( 0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 1;
			this.tableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel.Size = new System.Drawing.Size( 829, 739);
			this.tableLayoutPanel.TabIndex = 2;
			// 
			// timer
			// 
			this.timer.Tick += new System.EventHandler( this.timer_Tick);
			// 
			// UCSettingsMaps
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GrayText;
			this.Controls.Add( this.tableLayoutPanel);
			this.Name = "UCSettingsMaps";
			this.Size = new System.Drawing.Size( 829, 739);
			this.Load += new System.EventHandler( this.UCSettingsMaps_Load);
			this.splitContainer.Panel1.ResumeLayout( false);
			this.splitContainer.Panel2.ResumeLayout( false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit( );
			this.splitContainer.ResumeLayout( false);
			this.panelBottom.ResumeLayout( false);
			((System.ComponentModel.ISupportInitialize)(this.dgvMaps)).EndInit( );
			this.ctxMenu.ResumeLayout( false);
			this.tableLayoutPanel.ResumeLayout( false);
			this.ResumeLayout( false);
		}
    }
}
