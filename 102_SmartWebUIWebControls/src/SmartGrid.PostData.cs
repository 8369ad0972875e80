/*
 * Reads the grid's state back from a postback and turns it into data the control can use.
 * LoadPostData reads several form fields named after the control's key: "_m" holds the original
 * row values, "_s" the selected rows, "_d" the grid data, the bare key the column layout, and
 * "_cv" the current cell and selection. The order of these reads matters. "_m" and "_s" must be
 * read before "_d", because the "_d" parsing looks up original values for modified rows and marks
 * selected rows with a "smartgrid_sel" attribute. The grid data is then either used as raw XML,
 * applied in place to a tabular DataSource, or rebuilt into a DataTable from the column
 * definitions. In that table, AcceptChanges and later edits recreate each row's Added, Modified or
 * Deleted state.
 */
namespace Smart.Web.UI.WebControls
{
	using System;
	using System.ComponentModel;
	using Lanmeria.EAP.TSystem.Web;
	using Lanmeria.EAP.TSystem.Web.UI;
	using Lanmeria.EAP.TSystem.Web.UI.WebControls;
	using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;
	using System.Xml;
	using System.Data;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Text;
	using System.Web;
	using Lanmeria.EAP.TSystem;

	public partial class SmartGrid : WebControl, IPostBackDataHandler
	{
		private string TDChildTag = "div";

		/// <summary>
		/// LoadPostData raises this event with the URL-decoded "_d" text. A handler may replace
		/// ClientData, and the replaced text is what gets parsed; setting it to null or empty skips
		/// parsing entirely.
		/// </summary>
		public event ClientDataParsingEventHandler ClientDataParsing;
		public virtual void OnClientDataParsing(ClientDataParsingEventArgs e)
		{
			if (ClientDataParsing != null)
			{
				ClientDataParsing(this, e);
			}
		}

		public event ColumnsAutoCreatedEventHandler ColumnsAutoCreated;
		public virtual void OnColumnsAutoCreated(EventArgs e)
		{
			if (ColumnsAutoCreated != null)
			{
				ColumnsAutoCreated(this, e);
			}
		}

        /// <summary>
        /// Holds the root element of the parsed "_d" document, as set by LoadPostData.
        /// </summary>
        [Browsable(true)]
		public XmlElement ClientData
		{
			get
			{
				return clientData;
			}
		}

		/// <summary>
		/// Maps a grid column's type string to a CLR type. "html" becomes string, and "money" and
		/// "percent" become decimal. Any other name goes to Type.GetType, which expects a full name
		/// such as "System.Int32" and returns null when the name is unknown.
		/// </summary>
		private Type TypeConvertConverse(string t)
		{
			if (t == "html")
			{
				return typeof(string);
			}
			else if (t == "money" || t == "percent")
			{
				return typeof(decimal);
			}
			else
				return Type.GetType(t);
		}

        /// <summary>
        /// Holds the child nodes of the "_s" document root, one element per selected row. Each
        /// element is matched to the data by its rowNo attribute.
        /// </summary>
        [Browsable(true)]
        public XmlNodeList ClientSelected 
        {
            get 
            {
                return clientSelected;
            }
        }

		/// <summary>
		/// Gives each type name a numeric code. For example, "money" gives 11 and "System.DateTime"
		/// gives 13. Any unlisted name, such as "System.Guid", falls to the default and gets 15,
		/// the same code as "System.String".
		/// </summary>
		public int TypeConvert2(string dataType)
		{
			switch (dataType)
			{
				case "System.Byte":
					return 0;
				case "System.SByte":
					return 1;
				case "System.Int16":
					return 2;
				case "System.Int32":
					return 3;
				case "System.Int64":
					return 4;
				case "System.UInt16":
					return 5;
				case "System.UInt32":
					return 6;
				case "System.UInt64":
					return 7;
				case "System.Single":
					return 8;
				case "System.Double":
					return 9;
				case "System.Decimal":
					return 10;
				case "money":
					return 11;
                case "percent":
                    return 12;
                case "System.DateTime":
					return 13;
                case "System.Boolean":
					return 14;
				case "System.String":
					return 15;
				case "html":
					return 16;
				default:
					return 15;
			}
		}

		/// <summary>
		/// Builds a paging wrapper from the grid's current paging settings. SmartCreated carries
		/// over whether the data source was rebuilt from client XML.
		/// </summary>
		private PagedDataSource CreatePagedDataSource()
		{
			PagedDataSource pagedDataSource = new PagedDataSource();
			pagedDataSource.CurrentPageIndex = CurrentPageIndex;
			pagedDataSource.PageSize = PageSize;
			pagedDataSource.AllowPaging = AllowPaging;
			pagedDataSource.AllowCustomPaging = AllowCustomPaging;
			pagedDataSource.VirtualCount = VirtualItemCount;
			pagedDataSource.SmartCreated = smartCreated;

			return pagedDataSource;
		}

		/// <summary>
		/// With key fields, builds one filter term per key, and single quotes in values are
		/// doubled. For example, key Id with value O'B gives "(Id='O''B') ". The first matching row
		/// is returned. Without key fields, the rowNo attribute is used as a direct index into the
		/// table's Rows.
		/// </summary>
		private DataRow FindRow(XmlElement ele, DataTable t, string[] dataKeyFields)
		{
			DataRow row = null;
			if (dataKeyFields != null)
			{
				string sFilter = string.Empty;
				foreach (string fld in dataKeyFields)
				{
					sFilter = sFilter + "(" + fld + "='" + ele.GetAttribute(fld).Replace("'", "''") + "') ";
				}

				DataRow[] rows = t.Select(sFilter);
				row = rows[0];
			}
			else
			{
				int index = int.Parse(ele.GetAttribute("rowNo"));
				row = t.Rows[index];
			}

			return row;
		}

		/// <summary>
		/// Applies the posted row states in place to the table returned by
		/// GetTableFromTabularSource. FindRow runs for every element, whatever its state. For
		/// Modified and Added rows, an empty attribute value is skipped, so a cleared cell keeps
		/// its previous or default value.
		/// </summary>
		private void ModifyDataSourceFromClient(XmlNodeList ndList, string[] dataKeyFields)
		{
			DataTable t = GetTableFromTabularSource();
            foreach (XmlElement el in ndList)
			{
				DataRow row = FindRow(el, t, dataKeyFields);
				string sState = el.GetAttribute("RowState");
                switch (sState)
                {
                    case "Deleted":
                        if (row != null)
                        {
                            row.Delete();
                        }
                        break;
                    case "Modified":
                        // Read-only columns are never written from client data.
                        foreach (DataColumn col in t.Columns)
                        {
                            if (!col.ReadOnly)
                            {
                                XmlAttribute attr = el.Attributes[col.ColumnName];
                                if (attr != null)
                                {
                                    string val = attr.Value;
                                    if (val != string.Empty)
                                    {
                                        row[col] = val;
                                    }
                                }
                            }
                        }
                        break;
                    case "Added":
                        // The new row joins the table before its values are filled in, and those
                        // values come from the element's attributes.
                        row = t.NewRow();
                        t.Rows.Add(row);
                        foreach (DataColumn col in t.Columns)
                        {
                            XmlAttribute attr = el.Attributes[col.ColumnName];
                            if (attr != null)
                            {
                                string val = attr.Value;
                                if (val != string.Empty)
                                {
                                    row[col] = val;
                                }
                            }
                        }
                        break;
                }
			}
		}

		/// <summary>
		/// Builds an empty table whose columns mirror the grid: frozen columns first, then regular
		/// columns, in collection order. A ColumnName shared by both collections makes
		/// DataColumnCollection.Add throw a DuplicateNameException.
		/// </summary>
		private DataTable SchemeTableFromGridCol()
		{
			DataTable t = new DataTable();

			SmartGridColumnCollection cols = FrozenColumns;
			foreach (SmartGridColumn col in cols)
			{
				DataColumn column = new DataColumn();
				column.Caption = col.HeaderText;
				column.ColumnName = col.ColumnName;
				column.MaxLength = col.MaxLength;
				column.AllowDBNull = col.AllowNull;
				column.DataType = TypeConvertConverse(col.DataType);
				t.Columns.Add(column);
			}

			cols = Columns;
			foreach (SmartGridColumn col in cols)
			{
				DataColumn column = new DataColumn();
				column.Caption = col.HeaderText;
				column.ColumnName = col.ColumnName;
				column.MaxLength = col.MaxLength;
				column.AllowDBNull = col.AllowNull;
				column.DataType = TypeConvertConverse(col.DataType);
				t.Columns.Add(column);
			}
			return t;
		}
		
		#region IPostBackDataHandler Members

        //接口的增加这个也是一个空的函数
		public void RaisePostDataChangedEvent()
		{
		}

		/// <summary>
		/// Returns false on every path. All results are stored in fields and properties instead:
		/// originalValuesXml, clientSelected, clientData, selectedRows, dataSource, the column
		/// layout and the current cell.
		/// </summary>
		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			XmlDocument doc = null;
			string s = postCollection[postDataKey + "_m"];
			// Appending string.Empty turns a missing (null) field into "", so this one test covers
			// both null and empty.
			if (s + string.Empty != string.Empty)
			{
				doc = new XmlDocument();
				s = HttpUtility.UrlDecode(s, System.Text.Encoding.UTF8);
				try
				{
					doc.LoadXml(s);
				}
				catch (Exception ex)
				{
					// A malformed payload is rethrown with the decoded text attached, to help
					// diagnose it.
					throw new Exception("_m's data:" + s, ex);
				}
				// Later, when ParseTableFromClient handles a Modified row, it looks up the row's
				// original values here by rowNo.
				originalValuesXml = doc.DocumentElement;
			}

			s = postCollection[postDataKey + "_s"];
			if (s != string.Empty && s != null)
			{
				doc = new XmlDocument();
				s = HttpUtility.UrlDecode(s, System.Text.Encoding.UTF8);
				try
				{
					doc.LoadXml(s);
				}
				catch (Exception ex)
				{
					throw new Exception("_s's data:" + s, ex);
				}
                // This is stored before "_d" is read, so the selected rows can be marked in the
                // grid data further down.
                clientSelected = doc.DocumentElement.ChildNodes;
			}

			s = postCollection[postDataKey + "_d"];
			if (s != string.Empty && s != null)
			{
				doc = new XmlDocument();
				s = HttpUtility.UrlDecode(s, System.Text.Encoding.UTF8);
				ClientDataParsingEventArgs e = new ClientDataParsingEventArgs(s);
				OnClientDataParsing(e);
				s = e.ClientData;
				if (s != string.Empty && s != null)
				{
					bool bLoad = true;
					// Only text that starts with "<data>" is checked for its closing tag. If that
					// text is truncated, it is not loaded: doc stays empty, DocumentElement is
					// null, and nothing below runs.
					if (s.StartsWith("<data>"))
					{
						if (!s.EndsWith("</data>"))
						{
							bLoad = false;
						}
					}
					if (bLoad)
					{
						try
						{
							doc.LoadXml(s);
						}
						catch (Exception ex)
						{
							throw new Exception("_d's data:" + s, ex);
						}
					}
                    
                    clientData = doc.DocumentElement;
                    
                    if(clientData!=null)
                    {
                        if(clientSelected!=null )
                        {
                            
                            foreach (XmlElement ele in clientSelected)
                            {
								// Marks the data row that has the same rowNo as a selected
								// element. ParseTableFromClient later collects rows that carry
								// this mark into selectedRows.
								XmlElement r = (XmlElement)doc.DocumentElement.SelectSingleNode("*[@rowNo='" + ele.GetAttribute("rowNo") + "']");
                                if(r!=null)
                                {
                                    r.SetAttribute("smartgrid_sel","1");
                                }
                            }
                        }
					    ParseDataFromClient(doc);
                    }
				}
			}
			else
			{//在没有数据传过来时，客户端Checkbox,Selected等
				// With no grid data posted, selectedRows is still built from "_s", unless
				// DataSourceType is 0. It defaults to 1.
				if (DataSourceType != 0)
				{
				    ParseSelectedFromClient();
				}
			}

            // The bare key carries the column layout as XML, and it is only read when columns can
            // be moved or resized.
            if (ColumnMovable || ColumnSizeable)
            {
                s = postCollection[postDataKey];
                if (s != string.Empty && s != null)
                {
                    s = HttpUtility.UrlDecode(s, System.Text.Encoding.UTF8);
                    ParseClientDragDrop(s);
                }
            }

			s = postCollection[postDataKey + "_cv"];
			if (s + string.Empty != string.Empty)
			{
				clientView = s;
				// The text is split into at most five parts, of which the first three are used.
				// For example, "3;Price;x" sets CurrentRowIndex to 3, CurrentColumnName to "Price"
				// and selection to "x". An empty part leaves that value unchanged.
				string[] vs = s.Split(new char[] { ';' }, 5);
				if (vs[0] != string.Empty)
				{
					CurrentRowIndex = int.Parse(vs[0]);
				}
				
				if (vs[1] != string.Empty)
				{
					CurrentColumnName = vs[1];
				}
				
                if (vs[2] != string.Empty)
				{
					selection = vs[2];
				}
			}

			return false;
		}

		/// <summary>
		/// With DataSourceType 0, the raw XML element itself becomes the data source. Otherwise, on
		/// a first request with a DataTable, DataView or DataSet bound, the client edits are
		/// applied to that source in place. In every other case, a new table is rebuilt from the
		/// XML.
		/// </summary>
		private void ParseDataFromClient(XmlDocument doc)
		{
			if (DataSourceType == 0)
			{
				dataSource = doc.DocumentElement;
				smartCreated = true;
			}
			else
			{
				if (DataSource != null && Page != null && !Page.IsPostBack)
				{
					if ((DataSource is DataTable) || (DataSource is DataView) || (DataSource is DataSet))
					{
						string[] dataKeyFields = null;
						if (DataKeyField.Trim().Length != 0)
						{
							// A comma-separated DataKeyField gives several key columns. For
							// example, "A,B" gives {"A","B"}.
							dataKeyFields = DataKeyField.Trim().Split(',');
						}
						ModifyDataSourceFromClient(doc.DocumentElement.ChildNodes, dataKeyFields);
					}
				}
				else
				{
					dataSource = ParseTableFromClient(doc.DocumentElement);
					smartCreated = true;
				}
			}
		}

		/// <summary>
		/// Builds one row per selected element from the schema table. The rows are created with
		/// NewRow but never added to the table, so they stay detached. Trimmed empty values are
		/// skipped, leaving those columns at their defaults.
		/// </summary>
		private void ParseSelectedFromClient()
		{
            XmlNodeList nds = clientSelected;
			if (nds != null && nds.Count > 0)
			{
				DataTable t = SchemeTableFromGridCol();
				DataColumnCollection dcs = t.Columns;
				ArrayList al = new ArrayList();
                foreach (XmlElement ele in nds)
				{
					DataRow row = t.NewRow();
					XmlAttribute attr = null;
					foreach (DataColumn col in dcs)
					{
						attr = ele.Attributes[col.ColumnName];
						if (attr != null)
						{
							string val = attr.Value.Trim();
							if (val.Length != 0)
							{
								row[col] = val;
							}
						}
					}
					al.Add(row);
				}
				selectedRows = (DataRow[])al.ToArray(typeof(DataRow));
			}
		}

		/// <summary>
		/// The root's first child holds the multirow header markup and is only read when columns
		/// are movable. The second child holds one element per column, each with name and w
		/// attributes.
		/// </summary>
		private void ParseClientDragDrop(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);

			XmlElement dd = null;
			if (ColumnMovable)
			{
				dd = (XmlElement)doc.DocumentElement.ChildNodes[0];
                if (dd.ChildNodes.Count > 0)
                {
                    MultirowHeaderXml = dd.InnerXml;
                }
            }

			dd = (XmlElement)doc.DocumentElement.ChildNodes[1];

			XmlNodeList nl = dd.ChildNodes;
			SmartGridColumnCollection cols = columns;
			if (nl.Count > 0 && cols != null && cols.Count > 0)
			{
				int index = 0;
				foreach (XmlElement ele in nl)
				{
					SmartGridColumn col = cols.FromColumnName(ele.GetAttribute("name"));
                    // Unknown column names are skipped and do not advance index, so later columns
                    // still take consecutive positions.
                    if (col == null) continue;
					XmlAttribute attWidth = ele.Attributes["w"];

					string sWidth = attWidth.Value;

                    if (string.IsNullOrEmpty(sWidth)) sWidth = "0";

                    // Unit suffixes are removed. For example, "120px" becomes "120", and a "9pt"
                    // value becomes "9", which Unit then reads as pixels. An empty width counts as
                    // "0".
                    if (sWidth.EndsWith("px", StringComparison.InvariantCultureIgnoreCase))
                    {
						sWidth = sWidth.Replace("px", "");
                    }
                    if (sWidth.EndsWith("pt", StringComparison.InvariantCultureIgnoreCase))
                    {
						sWidth = sWidth.Replace("pt", "");
					}

					// A width of zero or less hides the column instead of resizing it.
					if (int.Parse(sWidth) <= 0)
					{
						col.Visible = false;
					}
					else
					{
						col.Width = new Unit(sWidth);
					}

					// When a column's position differs from its posted order, AddAt is called with
					// the posted position, so the collection follows the client's column order.
					if (cols.IndexOf(col) != index)
					{
						cols.AddAt(index, col);
					}
					index++;
				}
			}
		}
		#endregion

		public DataRow[] SelectedRows
		{
			get
			{
				return selectedRows;
			}
		}

		/// <summary>
		/// Builds the table with one XPath query per RowState: Unchanged, then Deleted, then
		/// Modified, then Added. Elements with any other RowState are ignored. Rows end up grouped
		/// by state, not kept in document order.
		/// </summary>
		private DataTable ParseTableFromClient2(XmlElement el)
		{
			DataTable t = SchemeTableFromGridCol();
			XmlNodeList nds = el.SelectNodes("*[@RowState='Unchanged']");

			DataColumnCollection dcs = t.Columns;
			ArrayList al = new ArrayList();
			ArrayList deletedRows;
			Hashtable modifiedRows;

			foreach (XmlElement ele in nds)
			{
				DataRow row = t.NewRow();
				XmlAttribute attr = null;
				XmlDocument hideValuesDoc = null;

				XmlAttribute attrHide = ele.Attributes["HideValues"];
				if (attrHide != null)
				{
					try
					{
						hideValuesDoc = new XmlDocument();
						hideValuesDoc.LoadXml(attrHide.Value);
					}
					catch (Exception)
					{
						hideValuesDoc = null;
					}
				}

				foreach (DataColumn col in dcs)
				{
					attr = ele.Attributes[col.ColumnName];
					// HideValues holds a serialized element whose attributes fill in columns
					// missing from the row element. If it cannot be parsed, it is ignored.
					if (attr == null && hideValuesDoc != null) attr = hideValuesDoc.FirstChild.Attributes[col.ColumnName];
					if (attr != null)
					{
						string v = attr.Value.Trim();
						if (v.Length != 0)
						{
							row[col] = v;
						}
					}
				}

				attr = ele.Attributes["smartgrid_sel"];
				if (attr != null)
				{
					al.Add(row);
				}
				t.Rows.Add(row);
			}

			deletedRows = new ArrayList();///如果删除
			nds = el.SelectNodes("*[@RowState='Deleted']");

			foreach (XmlElement ele in nds)
			{
				DataRow row = t.NewRow();
				foreach (DataColumn col in dcs)
				{
					XmlAttribute attr = ele.Attributes[col.ColumnName];
					if (attr != null)
					{
						string v = attr.Value.Trim();
						if (v.Length != 0)
						{
							row[col] = v;
						}
					}
				}
				t.Rows.Add(row);
				deletedRows.Add(row);
			}

			modifiedRows = new Hashtable();///如果修改
			nds = el.SelectNodes("*[@RowState='Modified']");

			foreach (XmlElement eleNow in nds)
			{
				DataRow row = t.NewRow();
				XmlElement ele = eleNow;
				// Modified rows are first loaded with their original values from "_m". After
				// AcceptChanges, the posted values are written on top, so the row keeps both
				// versions.
				if (originalValuesXml != null) ele = (XmlElement)originalValuesXml.SelectSingleNode("*[@rowNo='" + eleNow.GetAttribute("rowNo") + "']");

				foreach (DataColumn col in dcs)
				{
					XmlAttribute attr = ele.Attributes[col.ColumnName];
					if (attr != null)
					{
						string v = attr.Value.Trim();
						if (v.Length != 0)
						{
							row[col] = v;
						}
					}
				}
				t.Rows.Add(row);
				modifiedRows.Add(row, eleNow);
			}

			// AcceptChanges marks every row so far as Unchanged. That is why the later Delete
			// calls and value assignments yield the Deleted and Modified states, and rows added
			// afterwards count as Added.
			t.AcceptChanges();

			foreach (DataRow rowdel in deletedRows)
			{
				rowdel.Delete();
			}

			foreach (DictionaryEntry de in modifiedRows)
			{
				DataRow rowmodify = (DataRow)de.Key;
				XmlElement eleNow = (XmlElement)de.Value;
				XmlAttribute attr = null;
				foreach (DataColumn col in dcs)
				{
					if (!col.ReadOnly)
					{
						attr = eleNow.Attributes[col.ColumnName];
						if (attr != null)
						{
							string v = attr.Value.Trim();
							if (v.Length != 0)
							{
								rowmodify[col] = v;
							}
						}
					}
				}
				attr = eleNow.Attributes["smartgrid_sel"];
				if (attr != null) al.Add(rowmodify);
			}

			nds = el.SelectNodes("*[@RowState='Added']");
			foreach (XmlElement ele in nds)
			{
				DataRow row = t.NewRow();
				XmlAttribute attr = null;
				foreach (DataColumn col in dcs)
				{
					attr = ele.Attributes[col.ColumnName];
					if (attr != null)
					{
						string v = attr.Value.Trim();
						if (v.Length != 0)
						{
							row[col] = v;
						}
					}
				}
				attr = ele.Attributes["smartgrid_sel"];
				if (attr != null) al.Add(row);
				t.Rows.Add(row);
			}

			selectedRows = (DataRow[])al.ToArray(typeof(DataRow));
			return t;
		}

		/// <summary>
		/// Rebuilds the table in a single pass over the elements in document order. rowNo counts
		/// the elements and is not read from their rowNo attribute. Added rows are held back and
		/// inserted at their positions after AcceptChanges, so they keep the Added state and their
		/// place. For example, the sequence Unchanged, Added, Unchanged first adds rows 0 and 2,
		/// then inserts the added row at 1.
		/// </summary>
		private DataTable ParseTableFromClient(XmlElement el)
		{
			DataTable t = SchemeTableFromGridCol();

            XmlNodeList nds = el.ChildNodes;

			DataColumnCollection dcs = t.Columns;
			ArrayList al = new ArrayList();
			SortedList sl = new SortedList();
			ArrayList deletedRows = new ArrayList();///如果删除
			Hashtable modifiedRows = new Hashtable();///如果修改

			int rowNo = 0;
			foreach (XmlElement ele in nds)
			{
				XmlElement eleActionTarget = ele;
				DataRow row = t.NewRow();

				XmlAttribute attr = ele.Attributes["RowState"];
				string sActionType = "Unchanged";
				if (attr != null)
				{
					sActionType = attr.Value;
				}
				// Modified rows are first filled from the original element in "_m". The posted
				// values are applied after AcceptChanges.
				if (sActionType == "Modified" && originalValuesXml != null)
				{
					eleActionTarget = (XmlElement)originalValuesXml.SelectSingleNode("*[@rowNo='" + ele.GetAttribute("rowNo") + "']");
				}
                XmlAttribute attrHide = null;

                XmlDocument hideValuesDoc = null;

                attrHide = eleActionTarget.Attributes["HideValues"];
                if (attrHide != null)
                {
                    try
                    {
                        hideValuesDoc = new XmlDocument();
                        hideValuesDoc.LoadXml(attrHide.Value);
                    }
                    catch (Exception)
                    {
                        hideValuesDoc = null;
                    }
                }
                // Attributes that match no column (compared case-insensitively) are copied into
                // the HideValues document, so hidden values carry over. A new rowNo or RowState
                // attribute is not added to it.
                foreach (XmlAttribute curAttr in eleActionTarget.Attributes)
				{
					bool boolExist = false;
					foreach (DataColumn  col in dcs)
					{
						if (string.Compare(col.ColumnName, curAttr.Name, true) == 0)
						{
							boolExist = true;
							break;
						}
					}
					if (!boolExist)
					{
						if (hideValuesDoc == null)
						{
							hideValuesDoc = new XmlDocument();
							hideValuesDoc.LoadXml("<row />");
						}
                        XmlAttribute attrExtra = hideValuesDoc.FirstChild.Attributes[curAttr.Name];
						if (attrExtra == null && curAttr.Name != "rowNo" && curAttr.Name != "RowState")
						{
                            attrExtra = hideValuesDoc.CreateAttribute(curAttr.Name);
                            hideValuesDoc.FirstChild.Attributes.Append(attrExtra);
						}
                        if(attrExtra!=null) attrExtra.Value = curAttr.Value;
					}
				}
                // The merged HideValues document is only written back when the element already had
                // a HideValues attribute.
                if (attrHide != null)
                {
                    if (hideValuesDoc != null) attrHide.Value = hideValuesDoc.OuterXml;
                }
				
				foreach (DataColumn col in dcs)
				{
					attr = eleActionTarget.Attributes[col.ColumnName];
                    if (attr == null && hideValuesDoc != null) attr = hideValuesDoc.FirstChild.Attributes[col.ColumnName];
					if (attr != null)
					{
						string v = attr.Value.Trim();

						// Boolean columns accept "1", "-1", "True", "true" and "TRUE" as true.
						// Anything else, including an empty value, becomes "false", so an empty
						// boolean cell is stored as false instead of being skipped.
						if (col.DataType == typeof(bool))
						{
							if (v == "1" || v == "-1" || v == "True" || v == "true" || v == "TRUE")
								v = "true";
							else
								v = "false";
						}

						if (v.Length != 0)
						{
							row[col] = v;
						}
					}
				}

				if (sActionType == "Added")
				{
                    attr = ele.Attributes["smartgrid_sel"];
                    if (attr != null)
                    {
                        al.Add(row);
                    }
					// Keyed by the element's position. The row is not added to the table until
					// after AcceptChanges.
					sl.Add(rowNo, row);
				}
				else if (sActionType == "Deleted")
				{
					t.Rows.Add(row);
					deletedRows.Add(row);
				}
				else if (sActionType == "Modified")
				{
					t.Rows.Add(row);
                    attr = ele.Attributes["smartgrid_sel"];
                    if (attr != null)
                    {
                        al.Add(row);
                    }
					// Each row is paired with its posted element, so the current values can be
					// applied after AcceptChanges.
					modifiedRows.Add(row, ele);
				}
				else
				{
					t.Rows.Add(row);
                    attr = ele.Attributes["smartgrid_sel"];
                    if (attr != null)
                    {
                        al.Add(row);
                    }
                }

				rowNo += 1;
			}

			t.AcceptChanges();

			// This is the second step for Modified rows. The hidden values are merged again from
			// the posted element, then written over the original values.
			foreach (DictionaryEntry de in modifiedRows)
			{
				DataRow rowmodify = (DataRow)de.Key;
				XmlElement eleNow = (XmlElement)de.Value;
                XmlAttribute attrHide = null;

                XmlDocument hideValuesDoc =null;

                attrHide = eleNow.Attributes["HideValues"];
                if (attrHide != null)
                {
                    try
                    {
                        hideValuesDoc = new XmlDocument();
                        hideValuesDoc.LoadXml(attrHide.Value);
                    }
                    catch (Exception)
                    {
                        hideValuesDoc = null;
                    }
                }
                foreach (XmlAttribute curAttr in eleNow.Attributes)
				{
					bool boolExist = false;
					foreach (DataColumn col in dcs)
					{
						if (string.Compare(col.ColumnName, curAttr.Name, true) == 0)
						{
							boolExist = true;
							break;
						}
					}
					if (!boolExist)
					{
						if (hideValuesDoc == null)
						{
							hideValuesDoc = new XmlDocument();
							hideValuesDoc.LoadXml("<row />");
						}
                        XmlAttribute attrExtra = hideValuesDoc.FirstChild.Attributes[curAttr.Name];
						if (attrExtra == null && curAttr.Name != "rowNo" && curAttr.Name != "RowState")
						{
                            attrExtra = hideValuesDoc.CreateAttribute(curAttr.Name);
                            hideValuesDoc.FirstChild.Attributes.Append(attrExtra);
                        }
                        if (attrExtra != null) attrExtra.Value = curAttr.Value;
                    }
				}
                if (attrHide != null)
                {
                    if (hideValuesDoc != null) attrHide.Value = hideValuesDoc.OuterXml;
                }
 
                // Read-only columns keep their original values. Unlike the first pass, a trimmed
                // empty value here sets the cell to DBNull, so a cell the client cleared becomes
                // null.
                foreach (DataColumn col in dcs)
				{
					if (!col.ReadOnly)
					{
                        attrHide = eleNow.Attributes[col.ColumnName];
                        if (attrHide == null && hideValuesDoc != null) attrHide = hideValuesDoc.FirstChild.Attributes[col.ColumnName];
                        if (attrHide != null)
						{
							string v = attrHide.Value.Trim();
							if (col.DataType == typeof(bool))
							{
								if (v == "1" || v == "-1" || v == "True" || v == "true" || v == "TRUE")
									v = "true";
								else
									v = "false";
							}

							if (v.Length != 0)
							{
								rowmodify[col] = v;
							}
                            else if ( rowmodify[col] != null)
                            {
                                rowmodify[col] = DBNull.Value;
                            }
						}
					}
				}
			}

			// A SortedList iterates in ascending key order, so each insert position already
			// accounts for the rows inserted before it. For example, added rows at positions 1 and
			// 2 land at 1 and 2.
			foreach (DictionaryEntry de in sl)
			{
				t.Rows.InsertAt((DataRow)de.Value, (int)de.Key);
			}

			// Rows are deleted after all inserts, so they move to the Deleted state instead of
			// being dropped as new rows.
			foreach (DataRow row in deletedRows)
			{
				row.Delete();
			}

			selectedRows = (DataRow[])al.ToArray(typeof(DataRow));

            return t;
        }

		/// <summary>
		/// Returns the first column that allows sorting and has a direction set, or null if there
		/// is none.
		/// </summary>
		private SmartGridColumn SortColumn
		{
			get
			{
				SmartGridColumnCollection frcols = columns;

				foreach (SmartGridColumn col in frcols)
				{
					if (col.AllowSorting && col.SortDirection != SortDirection.None)
					{
						return col;
					}
				}

				return null;
			}
		}

		/// <summary>
		/// Kept in ViewState and 1 when unset. A value of 0 makes the posted XML itself the data
		/// source.
		/// </summary>
		private int DataSourceType
		{
			get
			{
				object o = ViewState["DataSourceType"];
				return o == null ? 1 : (int)o;
			}
			set
			{
				ViewState["DataSourceType"] = value;
			}
		}
	}
	/// <summary>
	/// Carries the decoded "_d" text to ClientDataParsing handlers. A handler can replace that text
	/// through the setter.
	/// </summary>
	public class ClientDataParsingEventArgs
	{
		string clientData = string.Empty;

		public string ClientData
		{
			get
			{
				return clientData;
			}
			set
			{
				clientData = value;
			}
		}

		public ClientDataParsingEventArgs(string data)
		{
			clientData = data;
        }
    }
}
