/*
 * Stores the grid's paging, layout and binding settings in ViewState, and turns the bound data
 * source into columns, XML and hidden markup for client script. Setting DataSource checks the
 * value's type and clears per-source state. CreateAutoGeneratedColumns then builds columns from a
 * table schema, a reader schema, the first XML row or item properties. GetDataXml turns rows from
 * pagedDataSource into a <data> document that carries rowNo and RowState, and RenderDataXml puts
 * it in a hidden textarea. While doing this, OrganizeXml collects the original values of modified
 * rows into originalValuesXml, which RenderValueHtml writes into the "_m" hidden input.
 */
using System;
using System.Data;
using System.ComponentModel;
using Lanmeria.EAP.TSystem.Web.UI;
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using Lanmeria.EAP.TSystem.Web;
using System.Collections;
using System.Xml;
using System.Text;
using System.Data.SqlClient;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Security.Permissions;
using Lanmeria.EAP.TSystem.Web.UI.Design;
using Ufida.T.EAP.WebControls.Grid;

namespace Smart.Web.UI.WebControls
{
    #region SmartGrid
    public partial class SmartGrid : WebControl, IPostBackDataHandler
    {
        #region Properties
        /// <summary>
        /// rowXml
        /// </summary>
        [DefaultValue(true), Category("Behavior"), LocalizedDescription("LD_RowXml")]
        public System.Xml.XmlElement RowXml
        {
            // The value is kept in a plain field, not in ViewState. RenderRowXml uses it as the
            // row template, and GetDataXml clones it for the default added row.
            get
            {
                return rowXml;
            }
            set
            {
                rowXml = value;
            }
        }		
		#endregion

		#region Designer Properties
		/// <summary>
		/// RowHeight
		/// </summary>
		[Category("Layout"), DefaultValue(typeof(Unit),"30"), LocalizedDescription("LD_RowHeight")]
		public Unit RowHeight
		{
			get
			{
				// When nothing is stored, the row height is 30 pixels.
				object o= this.ViewState["RowHeight"];
				return (o == null) ? new Unit(30) : (Unit)o;
			}
			set
			{
				// Negative heights throw. Zero is allowed.
				if(value.Value < 0)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				this.ViewState["RowHeight"]=value;
			}
		}
		
		/// <summary>
		/// RowHeaderWidth
		/// </summary>
		[Category("Layout"), DefaultValue(typeof(Unit),"30"), LocalizedDescription("LD_RowHeaderWidth")]
		public Unit RowHeaderWidth
		{
			get
			{
				// When nothing is stored, this returns 35 pixels.
				object o= this.ViewState["RowHeaderWidth"];
				return (o == null) ? new Unit(35) : (Unit)o;
			}
			set
			{
				if(value.Value < 0)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				this.ViewState["RowHeaderWidth"]=value;
			}
		}
		
		/// <summary>
		/// SelectColumnWidth
		/// </summary>
		[Category("Layout"), DefaultValue(typeof(Unit),"30"), LocalizedDescription("LD_SelectColumnWidth")]
		public Unit SelectColumnWidth
		{
			get
			{
				// When nothing is stored, this returns 30 pixels. Negative widths are rejected
				// below.
				object o= this.ViewState["SelectColumnWidth"];
				return (o == null) ? new Unit(30) : (Unit)o;
			}
			set
			{
				if(value.Value < 0)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				this.ViewState["SelectColumnWidth"]=value;
			}
		}
		
		#endregion

		/// <summary>
		/// AllowPaging
		/// </summary>
		[DefaultValue(false), LocalizedCategory("LC_Paging"), LocalizedDescription("LD_AllowPaging")]
		public virtual bool AllowPaging
		{
			get
			{
				// A missing ViewState entry reads as false.
				object o = ViewState["AllowPaging"];
				return o != null && (bool)o;
			}
			set
			{
				ViewState["AllowPaging"] = value;
			}
		}

		
		/// <summary>
		/// AllowCustomPaging
		/// </summary>
		[DefaultValue(false), LocalizedCategory("LC_Paging"), LocalizedDescription("LD_AllowCustomPaging")]
		public virtual bool AllowCustomPaging
		{
			get
			{
				object o = ViewState["AllowCustomPaging"];
				return o != null && (bool)o;
			}
			set
			{
				ViewState["AllowCustomPaging"] = value;
			}
		}

		/// <summary>
		/// PageSize
		/// </summary>
		[DefaultValue(10), LocalizedCategory("LC_Paging"), LocalizedDescription("LD_PageSize")]
		public int PageSize
		{
			get
			{
				// When nothing is stored, the page size is 10.
				object o= this.ViewState["PageSize"];
				return (o == null) ? 10 : (int)o;
			}
			set
			{
				// Zero and negative sizes throw, so a stored page size is always at least 1.
				if(value < 1)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				this.ViewState["PageSize"]=value;
			}
		}

		/// <summary>
		/// CurrentPageIndex
		/// </summary>
		[DefaultValue(0), LocalizedCategory("LC_Paging"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int CurrentPageIndex
		{
			get
			{
				object o= this.ViewState["CurrentPageIndex"];
				// Zero-based. Only negatives are rejected; there is no check against PageCount
				// here.
				return (o == null) ? 0 : (int)o;
			}
			set
			{
				if(value < 0)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				this.ViewState["CurrentPageIndex"]=value;
			}
		}
		
		/// <summary>
		/// PageCount
		/// </summary>
		[LocalizedCategory("LC_Paging"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public int PageCount
		{
			get
			{
				object o= this.ViewState["PageCount"];
				// When nothing is stored, this returns 1, but the setter accepts 0. The pager's Go
				// link is rendered disabled when the value is 0.
				return (o == null) ? 1 : (int)o;
			}
			set
			{
				if(value < 0)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				this.ViewState["PageCount"]=value;
			}
		}
		
		/// <summary>
		/// VirtualItemCount
		/// </summary>
		[LocalizedCategory("LC_Paging"),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), LocalizedDescription("LD_VirtualItemCount"), Browsable(false)]
		public virtual int VirtualItemCount
		{
			get
			{
				object o= this.ViewState["VirtualItemCount"];
				// When nothing is stored, this returns 0. Negative counts throw.
				return (o == null) ? 0 : (int)o;
			}
			set
			{
				if(value < 0)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				this.ViewState["VirtualItemCount"]=value;
			}
		}
		/// <summary>
		/// DataKeyField
		/// </summary>
		[DefaultValue(""), Category("Data"), LocalizedDescription("LD_DataKeyField")]
		public virtual string DataKeyField
		{
			get
			{
				// This can hold several names joined by commas, for example "Id,Line", as
				// CreateAutoGeneratedColumns builds from composite keys.
				object o= this.ViewState["DataKeyField"];
				return (o == null) ? string.Empty : (string)o;
			}
			set
			{
				this.ViewState["DataKeyField"] = value;
			}
		}
		
		/// <summary>
		/// DataMember
		/// </summary>
		[DefaultValue(""), Category("Data"), LocalizedDescription("LD_DataMember")]		
		public string DataMember
		{
		    get
		    {
		        // This picks a table of a DataSet by name. When it is empty,
		        // GetTableFromTabularSource takes the first table.
		        object o= this.ViewState["DataMember"];
		        return (o == null) ? string.Empty : (string)o;
		    }
		    set
		    {
		        this.ViewState["DataMember"] = value;
		    }
		}
		
		/// <summary>
		/// SortOption
		/// </summary>
		[DefaultValue(Smart.Web.UI.WebControls.SortOption.Client), Category("Behavior"), LocalizedDescription("LD_SortOption")]
		public SortOption SortOption
		{
            get
            {
                // When nothing is stored, this returns SortOption.Client.
                object o= this.ViewState["SortOption"];
                return (o == null) ? Smart.Web.UI.WebControls.SortOption.Client : (SortOption)o;
            }
            set
            {
                this.ViewState["SortOption"] = value;
            }
		}
		/// <summary>
		/// RenderPagerHtml raises this with the writer and the grid. A handler that returns true
		/// has written its own pager content, and the default links are skipped.
		/// </summary>
		public event RenderPagerEventHandler OnRenderingPager;
		/// <summary>
		/// 行号开始计数
		/// </summary>
		public int RowHeaderStartIndex
		{
            get { return rowHeaderStartIndex; }
            set { rowHeaderStartIndex = value; }
		}

        internal void OnColumnsChanged()
        {
        }

		/// <summary>
		/// DataSource
		/// </summary>
		[Category("Data"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue((string)null), LocalizedDescription("LD_DataSource")]
		public virtual object DataSource
		{
			get
			{
				return dataSource;
			}
			set
			{
				// Accepts null, IListSource, IEnumerable or XmlElement. Any other type throws
				// ArgumentException.
				if (value != null && !(value is IListSource) && !(value is IEnumerable) && !(value is XmlElement))
				{
					throw new ArgumentException(SR.GetString("Invalid_DataSource_Type"));
				}
				// Clears the client view, the current row (-1) and the selection, so none of them
				// refers to rows of the previous source.
				smartCreated = false;
				dataSource = value;
				clientView = string.Empty;
				CurrentRowIndex = -1;
				selection = string.Empty;
				if (value is XmlElement)
				{
					// Only an XmlElement source sets DataSourceType. Other sources leave it
					// unchanged.
					DataSourceType = 0;
				}
				else if (value is DataTable)
				{
					DataTable table = value as DataTable;
					// AcceptChanges commits pending edits and removes deleted rows. Every row then
					// reads Unchanged, so RowState and originalValuesXml only reflect edits made
					// after binding.
					table.AcceptChanges();
				}
			}
		}

		/// <summary>
		/// Returns the DataTable behind a DataTable, DataView or DataSet source, and null for any
		/// other source. For a DataSet, an empty DataMember takes Tables[0]. A name that matches no
		/// table gives null through the string indexer.
		/// </summary>
		private DataTable GetTableFromTabularSource()
		{
			DataTable table = null;
			if (dataSource is DataTable || dataSource is DataView || dataSource is DataSet)
			{
				if (dataSource is DataView)
				{
					table = ((DataView)dataSource).Table;
				}
				else if (dataSource is DataSet)
				{
					DataSet ds = (DataSet)dataSource;
					if (DataMember.Length == 0)
					{
						table = ds.Tables[0];
					}
					else
					{
						table = ds.Tables[DataMember];
					}
				}
				else
				{
					table = dataSource as DataTable;
				}
			}
			return table;
		}

		/// <summary>
		/// Columns are built only when AutoGenerateColumns is on, neither column collection has
		/// entries and a source is bound. The source type picks which schema supplies the columns.
		/// </summary>
		private void CreateAutoGeneratedColumns()
		{
			if (!AutoGenerateColumns)
			{
				return;
			}
			// Any existing normal or frozen column stops generation. Columns are therefore only
			// generated into an empty grid.
			if (Columns.Count > 0 || FrozenColumns.Count > 0 || dataSource == null)
			{
				return;
			}
			if (dataSource is DataTable || dataSource is DataView || dataSource is DataSet)
			{
				DataTable table = GetTableFromTabularSource();
				// Only when no key is configured. Primary key columns Id and Line build
				// "Id,Line,", and the trailing comma is cut to give "Id,Line".
				if (DataKeyField.Length == 0 && table.PrimaryKey.Length > 0)
				{
					string keys = string.Empty;
					foreach (DataColumn keyColumn in table.PrimaryKey)
					{
						keys = keys + keyColumn.ColumnName + ",";
					}
					if (keys.Length > 0)
					{
						DataKeyField = keys.Substring(0, keys.Length - 1);
					}
				}
				DataColumnCollection cols = table.Columns;
				foreach (DataColumn col in cols)
				{
					SmartGridColumn column;
					// Boolean columns get a CheckBoxColumn. Every other type gets a TextBoxColumn.
					if (col.DataType == typeof(bool))
						column = new CheckBoxColumn();
					else
						column = new TextBoxColumn();
					((IStateManager)column).TrackViewState();
					// TrackViewState runs before the properties are assigned, so under
					// IStateManager rules these values are recorded as changes and saved with the
					// column's view state.
					column.ColumnName = col.ColumnName;
					column.ReadOnly = col.ReadOnly;
					// AllowNull is only assigned, as false, for columns that reject nulls and are
					// neither auto-increment nor unique. Other columns keep the column's own
					// default.
					if (!col.AllowDBNull && !col.AutoIncrement && !col.Unique)
					{
						column.AllowNull = col.AllowDBNull;
					}
					column.Expression = col.Expression;
					// MaxLength is copied only for string columns. DataColumn reports -1 when the
					// length is unlimited.
					if (col.DataType == typeof(string))
					{
						column.MaxLength = col.MaxLength;
					}
					// Stores the full type name, for example "System.Int32".
					column.DataType = col.DataType.ToString();
					column.AutoGened = true;
					Columns.Add(column);
				}
			}
			else if (dataSource is IDataReader)
			{
				IDataReader reader = (IDataReader)dataSource;
				// The schema table has one row per result column, with fields such as ColumnName,
				// DataType, IsReadOnly, ColumnSize and IsKey.
				DataTable schema = reader.GetSchemaTable();
				string keys = string.Empty;
				foreach (DataRow row in schema.Rows)
				{
					Type t = (Type)row["DataType"];
					// Columns whose type is not bindable get no grid column.
					if (!BaseDataList.IsBindableType(t))
					{
						continue;
					}
					SmartGridColumn column;
					if (t == typeof(bool))
						column = new CheckBoxColumn();
					else
						column = new TextBoxColumn();
					((IStateManager)column).TrackViewState();
					column.ColumnName = row["ColumnName"].ToString();
					column.ReadOnly = (bool)row["IsReadOnly"];
					if (t == typeof(string))
					{
						column.MaxLength = (int)row["ColumnSize"];
					}
					// Non-numeric columns report DBNull here. The cast expects the provider to
					// store precision as a short.
					if (!(row["NumericPrecision"] is DBNull))
					{
						column.Precision = (short)row["NumericPrecision"];
					}
					if (!(bool)row["AllowDBNull"] && !(bool)row["IsAutoIncrement"] && !(bool)row["IsUnique"])
					{
						column.AllowNull = (bool)row["AllowDBNull"];
					}
					column.DataType = row["DataType"].ToString();
					column.AutoGened = true;
					Columns.Add(column);
					// Key columns are collected only while DataKeyField is blank after trimming.
					// The joined list is assigned once, after the loop.
					if (DataKeyField.Trim().Length == 0 && !(row["IsKey"] is DBNull) && (bool)row["IsKey"])
					{
						keys = keys + row["ColumnName"].ToString() + ",";
					}
				}
				if (keys.Length > 0)
				{
					DataKeyField = keys.Substring(0, keys.Length - 1);
				}
			}
			else if (dataSource is XmlElement)
			{
				// Columns come from the attributes of the first child element only; attributes
				// present only on later rows get no column.
				XmlElement firstRow = ((XmlElement)dataSource).SelectSingleNode("*") as XmlElement;
				// A root with no child elements produces no columns.
				if (firstRow != null)
				{
				XmlAttributeCollection attributes = firstRow.Attributes;
				foreach (XmlAttribute attribute in attributes)
				{
					TextBoxColumn column = new TextBoxColumn();
					((IStateManager)column).TrackViewState();
					column.ColumnName = attribute.Name;
					column.AutoGened = true;
					Columns.Add(column);
				}
				}
			}
			else
			{
				// For lists and other enumerables, the item properties give the columns. These get
				// only name, read-only flag and control type, with no length or nullability.
				PropertyDescriptorCollection properties = DataSourceHelper.GetItemProperties(dataSource, new PropertyDescriptor[] {});
				if (properties != null && properties.Count > 0)
				{
					foreach (PropertyDescriptor property in properties)
					{
						Type t = property.PropertyType;
						if (!BaseDataList.IsBindableType(t))
						{
							continue;
						}
						SmartGridColumn column;
						if (t == typeof(bool))
							column = new CheckBoxColumn();
						else
							column = new TextBoxColumn();
						((IStateManager)column).TrackViewState();
						column.ColumnName = property.Name;
						column.ReadOnly = property.IsReadOnly;
						column.AutoGened = true;
						Columns.Add(column);
					}
				}
			}
			// Raised on every path that gets past the early returns, even when no column was
			// added.
			OnColumnsAutoCreated(EventArgs.Empty);
		}

		/// <summary>
		/// Records the full type name. Strings and dates align left, and every other type aligns
		/// right.
		/// </summary>
		private void TypeConvert(SmartGridColumn col, Type t)
		{
			col.DataType = t.ToString();
			if (t == typeof(string) || t == typeof(DateTime))
			{
				col.HorizontalAlign = (System.Web.UI.WebControls.HorizontalAlign)HorizontalAlign.Left;
			}
			else
			{
				col.HorizontalAlign = (System.Web.UI.WebControls.HorizontalAlign)HorizontalAlign.Right;
			}
		}

		/// <summary>
		/// Writes a hidden table, ClientID_prowscheme, holding one template row for the frozen
		/// area. Its cells are the row header cell, the select cell and one cell per frozen column,
		/// in that order.
		/// </summary>
		private void RenderFrozenRowSchemeHtml(HtmlTextWriter output)
		{
			// Reads the frozenColumns field directly, which can be null, hence the null check
			// below.
			SmartGridColumnCollection frozenColumns = this.frozenColumns;
			string cellStyle = FrozenCellStyleName;
			// The TableBorder attribute, when present, supplies the CSS border used for the row
			// header cell's right and bottom edges.
			string borderStyle = this.Attributes["TableBorder"];
			output.Write("<table id=\"" + base.ClientID + "_prowscheme\"" + " style=\"DISPLAY:none\">");
			output.Write("<TR class=\"" + frozenRowStyleName + "\" HEIGHT=\"" + RowHeight.ToString() + "\">");
			if (RowHeaderVisible)
			{
				output.Write("<td class=\"" + RowHeaderCellStyleName + "\"");
				if (borderStyle != null)
				{
				    output.Write((" style=\"border-top:0px;border-left:0px;border-right:" + borderStyle +
				                 ";border-bottom:" + borderStyle + "\""));
				}
				output.Write(("><" + TDChildTag + ">&nbsp;</" + TDChildTag + "></td>"));
			}
			if (SelectColumnVisible)
			{
				output.Write(("<td class=\"" + RowHeaderCellStyleName + "\"><" + TDChildTag + ">&nbsp;</" + TDChildTag + "></td>"));
			}
            string tdhidden = " ui-equal-colhidden ";
            if (frozenColumns != null)
			{
				foreach(SmartGridColumn column in frozenColumns)
				{
					// A column named MultiSelect renders its own content on a white background.
					if(column.ColumnName == "MultiSelect")
					{
						output.Write("<td class=\"" + cellStyle + "\" style=\"BACKGROUND-COLOR: white\"><" + TDChildTag + ">");
						column.Render(output);
						output.Write("</" + TDChildTag + ">" + "</td>");
					}
					else if(column.EditMode == EditMode.Embedding)
					{
						// Embedding columns render their editor inside the cell itself.
						output.Write("<td class=\"" + cellStyle + "\">");
						output.Write("<" + TDChildTag + ">");
						column.Render(output);
						output.Write("</" + TDChildTag + ">");
						output.Write("</td>");
					}
					else
					{
					    // Invisible columns still get a cell, marked with ui-equal-colhidden, so
					    // the row keeps one cell per frozen column.
					    if (column.Visible)
					    {
					        output.Write("<td class=\"" + cellStyle + "\">");
					        output.Write("<" + TDChildTag + ">");
					        output.Write("&nbsp;");
					        output.Write("</" + TDChildTag + ">");
					        output.Write("</td>");
					    }
					    else
					    {
					        output.Write("<td class=\"" + cellStyle + tdhidden + "\">");
					        output.Write("<" + TDChildTag + ">");
					        output.Write("&nbsp;");
					        output.Write("</" + TDChildTag + ">");
					        output.Write("</td>");				            
					    }
					}
				}
			}        			
			output.Write("</tr>");
			output.Write("</table>");
		}

		/// <summary>
		/// Writes a hidden table for each non-embedding column that has a control or HTML editor,
		/// inside a span with id ClientID_editors.
		/// </summary>
		private void RenderEditorsHtml(HtmlTextWriter output)
		{

			int i=0;
			SmartGridColumnCollection cols = this.Columns;
			output.Write("<span id=\"" + base.ClientID + "_editors\" class=\"Grid-EditerPart\">");

			foreach(SmartGridColumn column in cols)
			{
				// The counter is one-based and advances for every column, including those with no
				// editor. The third column is therefore always ClientID_col_3.
				i++;
				if(column.EditMode != EditMode.Embedding)
				{
					if(column.ControlEditor != null || column.HtmlEditor.Length > 0)		
					{
						output.Write("<table id=\"" + base.ClientID + "_col_" + i.ToString() + "\" class=\"e\" style='display:none'><tr><td style=\"vertical-align:middle\">");
						column.Render(output);
						output.Write("</td></tr></table>");
					}
				}
			}		
			
			output.Write("</span>");
		}

		private string GetDataXml()
		{
            // When the grid is not visible, the paged source is built here before rows are read.
            if (!this.Visible)
                CreatePagedDataSource2();
            // With no source or an empty page, the method returns a <detail> wrapper that holds at
            // most a default added row.
            if (dataSource != null && this.pagedDataSource.Count > 0)
		    {				
			    if(dataSource is XmlElement)
			    {				    
				    int rowNo = 0;
				    XmlElement el = ((XmlElement)dataSource);
				    XmlNodeList nodes = el.ChildNodes;
				    // Stamps rowNo and RowState directly onto the bound XML. Every child is
				    // written, not only the current page.
				    foreach(XmlElement node in nodes)
				    {
					    node.SetAttribute("rowNo", rowNo.ToString());
					    node.SetAttribute("RowState", "Unchanged");
					    rowNo ++;
				    }

				    return el.OuterXml;
			    }
			    else if(dataSource is DataTable || dataSource is DataView || dataSource is DataSet)
			    {
				    StringBuilder result = GetDataTableXml();
				    return result.ToString();
			    }
			    else if(dataSource is IDataReader)
			    {
				    // Reader rows are converted only when the grid is not visible, and cached in
				    // DRFields and DRXml. Otherwise the DRXml from an earlier call is returned.
				    if(!this.Visible)
				    {
					    ArrayList al = new ArrayList();
					    IDataReader reader = (IDataReader)dataSource;
					    DataTable dt = reader.GetSchemaTable();
					    foreach(DataRow row in dt.Rows)
					    {
						    al.Add(row["ColumnName"].ToString());
					    }
					    this.DRFields = al;
					    XmlDocument doc = new XmlDocument();
					    doc.LoadXml("<?xml version='1.0' ?><data/>");
					    System.Collections.IEnumerator ie = this.pagedDataSource.GetEnumerator();
					    int rowno = 0;
					    while(ie.MoveNext())
					    {
						    XmlElement element = doc.CreateElement("row");					
						    element.SetAttribute("rowNo", rowno.ToString());
						    element.SetAttribute("RowState", "Unchanged");
						    foreach(string fld in al)
						    {
							    string cellText;
                                // Each cell's text comes from GetRenderCellText and is then passed
                                // through date formatting for the matching grid column.
                                cellText=GetRenderCellText(ie.Current,fld);					
							    cellText=GetFormatDatetime(cellText, this.Columns.FromColumnName( fld ));
							    element.SetAttribute(fld, cellText);
                                
						    }
						    // The placeholder text forces the row to serialize as <row
						    // ...>changeXml</row> rather than <row/>. RenderDataXml strips the
						    // text, leaving <row ...></row>.
						    element.InnerXml = "changeXml";
						    doc.DocumentElement.AppendChild(element);
						    rowno++;
					    }
					    this.DRXml = doc;
				    }
				    return this.DRXml.OuterXml;
			    }
			    else
			    {
				    return GetDataCollectionXml();
			    }

		    }
		    else
		    {
			    string defaultrow=string.Empty;
			    if(this.isRenderDefaultRow)
			    {
				    if(RowXml != null )
				    {
					    // Clones RowXml so that setting RowState to Added does not change the
					    // template itself.
					    XmlElement element = (XmlElement)RowXml.Clone();
					    element.SetAttribute("RowState", "Added");
					    defaultrow= element.OuterXml;
				    }
				    else
				    {
					    defaultrow= "<row RowState='Added'></row>";
				    }
			    }
			    return "<detail>" + defaultrow + "</detail>";
		    }
		}
	
		private void RenderDataXml(HtmlTextWriter output)
		{			
			output.Write("<textarea style='display:none' ID=\"" + base.ClientID + "_data\">");
            // Removing the placeholder leaves every row with an explicit end tag. HtmlEncode keeps
            // the XML's markup from closing the textarea.
            string str = GetDataXml();
            str = str.Replace("changeXml", "");
			str = System.Web.HttpUtility.HtmlEncode(str);
			output.Write(str);
			output.Write("</textarea>");
		}

		/// <summary>
		/// Builds the field list from the bindable item properties. When there are none, it uses
		/// the names of Columns followed by FrozenColumns. Each paged item then becomes a row with
		/// one attribute per field, followed by rowNo and RowState Unchanged.
		/// </summary>
		private string GetDataCollectionXml()
		{
			ArrayList fields = new ArrayList();
            PropertyDescriptorCollection properties = DataSourceHelper.GetItemProperties(dataSource, new PropertyDescriptor[] {});

			if( properties != null && properties.Count > 0 )
			{
				foreach( PropertyDescriptor property in properties )
				{
					Type t = property.PropertyType;													
					if( !BaseDataList.IsBindableType(t) )
					{
						continue;
					}
					else
						fields.Add(property.Name);
				}
			}
			else
			{
				SmartGridColumnCollection tempcolumns = this.Columns;
				if ( tempcolumns != null)
				{
					foreach(SmartGridColumn column in tempcolumns )
					{
						fields.Add(column.ColumnName);
					}
				}
				tempcolumns =this.FrozenColumns;
				if ( tempcolumns != null)
				{
					foreach(SmartGridColumn column in tempcolumns )
					{
						fields.Add(column.ColumnName);
					}
				}
			}


			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<?xml version='1.0' ?><data/>");
			XmlElement element = doc.DocumentElement;
			System.Collections.IEnumerator ie = this.pagedDataSource.GetEnumerator();
			int rowno =0;
			while(ie.MoveNext())
			{
				XmlElement tempelement = doc.CreateElement("row");				
				foreach(string fld in fields)
				{			
					// Unlike the table and reader paths, values here are not passed through date
					// formatting.
					tempelement.SetAttribute(fld, GetRenderCellText(ie.Current,fld));
				}
				tempelement.SetAttribute("rowNo", rowno.ToString());
				tempelement.SetAttribute("RowState", "Unchanged");
				rowno++;
                tempelement.InnerXml = "changeXml";
				element.AppendChild(tempelement);
			}			
			return doc.OuterXml;
		}

		private StringBuilder GetDataTableXml()
		{
			// The column list comes from the resolved table, whichever tabular type the source is.
			DataTable tb = GetTableFromTabularSource();

			StringBuilder strBuilder = new StringBuilder();
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<?xml version='1.0' ?><data/>");
			XmlElement el = doc.DocumentElement;
  
			DataColumnCollection cols = tb.Columns;
			int i=0;
			// When smartCreated is set, rows come from every row of a DataTable source, including
			// deleted ones, instead of from the page. A DataView or DataSet source then yields no
			// rows, because the cast gives null.
			if (smartCreated)
			{
				DataTable t = this.dataSource as DataTable;
				if (t != null)
					foreach (DataRow r in t.Rows)
					{
						OrganizeXml(cols, r, el, doc, i);
						i++;
					}
			}
			else
			{
				IEnumerator ie = this.pagedDataSource.GetEnumerator();
				while(ie.MoveNext())
				{
					// Paged items of a tabular source are DataRowViews, and their underlying rows
					// are used.
					DataRowView rv = (DataRowView)ie.Current;

					DataRow r = rv.Row;
					OrganizeXml(cols, r, el, doc, i);

					i++;
				}
			}
            // If serializing throws, the exception is swallowed and an empty builder is returned.
            try
            {
                strBuilder.Append(doc.OuterXml);
            }
            catch (Exception)
            {
            }
            return strBuilder;
		}



        /// <summary>
        /// Adds one &lt;row&gt; to el for DataRow r, tagged with rowNo i and the row's RowState.
        /// For a modified row in an editable grid, it also adds the Original values, under the same
        /// rowNo, to originalValuesXml.
        /// </summary>
        private void OrganizeXml(DataColumnCollection columns, DataRow r, XmlElement el, XmlDocument doc, int i)
        {
            XmlElement element = doc.CreateElement("row");
            // Reading the Current version of a deleted row throws DeletedRowInaccessibleException,
            // so Original values are used. These are not date-formatted.
            if (r.RowState == DataRowState.Deleted)
            {
                foreach (DataColumn col in columns)
                {
                    element.SetAttribute(col.ColumnName, r[col.ColumnName, DataRowVersion.Original].ToString());
                }
            }
            else
            {
                foreach (DataColumn col in columns)
                {
                    string val = r[col.ColumnName].ToString();
                    val = GetFormatDatetime(val, this.Columns.FromColumnName(col.ColumnName));
                    element.SetAttribute(col.ColumnName, val);
                }
            }
            element.SetAttribute("rowNo", i.ToString());
            element.SetAttribute("RowState", r.RowState.ToString());


            // The original-values list is dropped at the first row of a paged pass, so entries
            // from an earlier render are not kept. In smartCreated mode it is not reset here.
            if (!this.smartCreated && i == 0)
            {
                this.originalValuesXml = null;
            }
            if (!ReadOnly)
            {
                // Only Modified rows get an entry. Added, deleted and unchanged rows have no
                // original copy.
                if (r.RowState == DataRowState.Modified)
                {
                    if (originalValuesXml == null)
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.LoadXml("<?xml version='1.0' ?><data/>");
                        originalValuesXml = xmldoc.DocumentElement;
                    }

                    // The matching rowNo lets each original entry be paired with its row in the
                    // data XML.
                    XmlElement tempelement = originalValuesXml.OwnerDocument.CreateElement("row");
                    foreach (DataColumn col in columns)
                    {
                        tempelement.SetAttribute(col.ColumnName, r[col, DataRowVersion.Original].ToString());
                    }
                    tempelement.SetAttribute("rowNo", i.ToString());
                    originalValuesXml.AppendChild(tempelement);
                }
            }
            element.InnerXml = "changeXml";
            el.AppendChild(element);
 
        }
		/// <summary>
		/// Writes a hidden textarea, ClientID_row, with a &lt;detail&gt; wrapper around the encoded
		/// RowXml. When RowXml is not set, it writes an empty &lt;row&gt;&lt;/row&gt;.
		/// </summary>
		private void RenderRowXml(HtmlTextWriter output)
		{
			StringBuilder rowHtml = new StringBuilder();
			rowHtml.Append("<textarea style='display:none;' ID=\"" + base.ClientID + "_row\"><detail>");
			if(RowXml != null)
			{
				rowHtml.Append( System.Web.HttpUtility.HtmlEncode(RowXml.OuterXml));
			}
			else
			{
				rowHtml.Append("<row></row>");			
			}
			rowHtml.Append("</detail></textarea>");
			output.Write(rowHtml);
		}
		/// <summary>
		/// Writes the hidden inputs that post back with the grid. The main, _d and _s inputs start
		/// empty, _cv carries clientView and _m carries the original values of modified rows.
		/// </summary>
		private void RenderValueHtml(HtmlTextWriter output)
		{
			
			output.Write("<input type=\"hidden\"  name=\"" 
										+ this.UniqueID 
										+ "\" id=\"" 
										+ base.ClientID 
										+ "\" value=\"\" />");
									
			output.Write("<input type=\"hidden\"  name=\"" 
										+ this.UniqueID 
										+ "_d\" id=\"" 
										+ base.ClientID 
										+ "_d\" value=\"\" />");
									
			output.Write("<input type=\"hidden\"  name=\"" 
										+ this.UniqueID 
										+ "_s\" id=\"" 
										+ base.ClientID 
										+ "_s\" value=\"\" />");
									
			output.Write("<input type=\"hidden\"  name=\"" 
				+ this.UniqueID 
				+ "_cv\"  "
				+ " id=\"" 
				+ base.ClientID 
				+ "_cv" 
                + "\" value=\"" + clientView + "\" />");

			// When no modified rows were collected, _m gets an empty <data/> document.
			string changExml = (originalValuesXml == null) ? ("<?xml version='1.0'?><data/>") : originalValuesXml.OwnerDocument.OuterXml ;
			// The XML is HTML-encoded only when the control has no Site, as at run time outside a
			// designer.
			if(this.Site == null)
			{
				changExml = Page.Server.HtmlEncode(changExml);
			}

			output.Write("<input type=\"hidden\"  name=\"" 
				+ this.UniqueID 
				+ "_m\"  "
				+ " id=\"" 
				+ base.ClientID 
				+ "_m" 
				+ "\" value=\"" + changExml + "\" />");

		}     		
		
		/// <summary>
		/// isTop puts the border under a top pager and over a bottom one. Each link posts "Page:N"
		/// back with a zero-based index N. With CurrentPageIndex 2 and PageCount 5, First, Prev,
		/// Next and Last post Page:0, Page:1, Page:3 and Page:4.
		/// </summary>
		private void RenderPagerHtml(HtmlTextWriter output, bool isTop)
		{
			output.Write("<table border=0  class=\"" + PagerStyleName 
				+ "\" style=\"" + ( isTop ? "border-bottom":"border-top" ) + ":1px solid;\""
				+ "  cellspacing=\"0\" cellpadding=\"0\" width=\"100%\" height=\"100%\">");
			output.Write("<tr>");
			output.Write("<td id=\"" + base.ClientID 
				+ "_PagerC\" align=\"" + PagerHorizontalAlign.ToString().ToLower() + "\" >");

			bool renderAsDefaut = false;
			// A handler that returns true has drawn the pager, so the default links below are
			// skipped.
			if(this.OnRenderingPager != null)
			{
				EventArgs args = new EventArgs();
				renderAsDefaut = this.OnRenderingPager(output, this, args);
			}
			// First and Prev are disabled at index 0, so Prev never acts on Page:-1. Next and Last
			// are disabled once CurrentPageIndex is at least PageCount - 1. The Go link posts the
			// typed number minus one, so typing 3 posts Page:2. The box shows CurrentPageIndex +
			// 1, unless the index equals PageCount.
			if(!renderAsDefaut)
			{
				string clientPostBackScript = string.Empty;
				output.Write("<a href=\"javascript:" + clientPostBackScript
						+ Page.GetPostBackClientEvent(this, "Page:0") 
						+ ";\"" 
						+ ( ( CurrentPageIndex == 0) ? " disabled class=\"" + PagerLinkDisabledStyleName + "\"" : string.Empty ) 
						+ " onclick=\"javascript:if(this.disabled||" + this.ClientID + ".disabled) return false;\""
						+ "  >" + SR.GetString("FirstPage") + "</a>"
						+ "&nbsp;"
						+ "<a href=\"javascript:" + clientPostBackScript
						+ Page.GetPostBackClientEvent(this, "Page:" 
						+ ( CurrentPageIndex - 1 ).ToString()
						)
						+ ";\"" 
						+ ( ( CurrentPageIndex == 0) ? " disabled class=\"" + PagerLinkDisabledStyleName + "\"" : string.Empty ) 
						+ "  onclick=\"javascript:if(this.disabled||" + this.ClientID + ".disabled) return false;\""
						+ "  >" + SR.GetString("PrevPage") + "</a>"
						+ "&nbsp;"
						+ "<a href=\"javascript:" + clientPostBackScript
						+ Page.GetPostBackClientEvent(this, "Page:" 
						+ ( CurrentPageIndex + 1 ).ToString()
						)
						+ ";\"" 
						+ ( (CurrentPageIndex >= PageCount - 1) ? " disabled class=\"" + PagerLinkDisabledStyleName + "\"" : string.Empty ) 
						+ "  onclick=\"javascript:if(this.disabled||" + this.ClientID + ".disabled) return false;\""
						+ "  >" + SR.GetString("NextPage") + "</a>"
						+ "&nbsp;"
						+ "<a href=\"javascript:" + clientPostBackScript
						+  Page.GetPostBackClientEvent(this, "Page:" + ( PageCount - 1 ).ToString())
						+ ";\"" 
						+ ( (CurrentPageIndex >= PageCount - 1) ? " disabled class=\"" + PagerLinkDisabledStyleName + "\"" : string.Empty  )
						+ "  onclick=\"javascript:if(this.disabled||" + this.ClientID + ".disabled) return false;\""
						+ "  >" + SR.GetString("LastPage") + "</a>"
						+ "&nbsp;"
						+"<a href=\"\" "
						+ ( ( PageCount == 0 ) ? " disabled " : " " ) 
						+ " onclick=\"javascript:if(this.disabled||" + this.ClientID + ".disabled||this.nextSibling.value=='') return false;"
						+ clientPostBackScript
						+ "__doPostBack('" + this.UniqueID + "','Page:' +(this.nextSibling.value-1));"
						+ "return false;\"" 
						+"  >" + SR.GetString("LT_GO") + "</a>"
						+ "<input type=text name=\"" + this.UniqueID + "_gov\""
						+" id=\"" + base.ClientID + "_gov\""
						+ " STYLE = \"ime-mode:disabled;width:30px\"" 
						+ " value=\"" + ((CurrentPageIndex == PageCount) ?  CurrentPageIndex: CurrentPageIndex + 1 ) + "\" "
						+ " onpaste=\"javascript:return false;\" " 
						+ "onkeydown=\"javascript:event.cancelBubble=true\" onselectstart=\"javascript:event.cancelBubble =true;event.returnValue=true;\"/>"			
						+ SR.GetString("Page")
						+" &nbsp;&nbsp;"
						+ SR.GetString("PageIndexCount", CurrentPageIndex + 1, PageCount));
			}
			output.Write("</td>");
			output.Write("</tr>");
			output.Write("</table>");
		}
    }
    #endregion
}
