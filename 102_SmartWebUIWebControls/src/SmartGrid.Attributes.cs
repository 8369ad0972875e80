/*
 * Turns the grid's server-side settings into HTML attributes for the client-side grid behavior,
 * and exports the grid as an Excel download. RawAttributesToMiddle copies the user's own
 * attributes into extendAttributes, then sends the grid settings through a TempWriter built over
 * that dictionary. ConcatMiddleToRawAttributes then turns the dictionary into a single "__ExtAtt"
 * object literal. RenderAttributes writes the same settings straight onto the page writer under
 * readable names, and RenderAttributesSecret writes them under short codes. Export2Excel renders
 * headers and rows into a string through Render2Excel and ends the response with it, while Render
 * defaults the width to 100% before the base control renders.
 */
using System; 
using System.Collections; 
using Lanmeria.EAP.TSystem.Web.UI;
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using System.ComponentModel; 

using System.Text;
using System.IO;
using System.Drawing;
using System.Management;
namespace Smart.Web.UI.WebControls
{	
	public partial class SmartGrid : WebControl ,IPostBackDataHandler
	{
		/// <summary>
		/// 将用户的原始属性转移到中间属性里
		/// </summary>
		private void RawAttributesToMiddle()
		{
			// Copies each user attribute except style and value (matched case-insensitively) into
			// extendAttributes as a string. Null values are skipped, and a key already present
			// keeps its earlier value, so repeated calls never overwrite an entry or throw on a
			// duplicate Add.
			IEnumerator e = this.Attributes.Keys.GetEnumerator();
			while( e.MoveNext() )
			{
				if( !(e.Current.ToString().Equals("style", StringComparison.CurrentCultureIgnoreCase)
					||e.Current.ToString().Equals("value", StringComparison.CurrentCultureIgnoreCase) ) )
				{
					if( this.Attributes[e.Current.ToString()]!=null )
					{
						if(!extendAttributes.ContainsKey( e.Current.ToString() ))
						{
							extendAttributes.Add( e.Current.ToString() , this.Attributes[e.Current.ToString()].ToString() );
						}
					}
				}
			}
			// The settings below go to a TempWriter created over extendAttributes, not to the page
			// writer. Their names, values and conditions match RenderAttributes, apart from the
			// swID rewrite and the TableBorder style.
			TempWriter writer = new TempWriter( extendAttributes );
			writer.AddAttribute( "class", GridStyleName );
			writer.AddAttribute( "onselectstart", "javascript:return false;" );
			writer.AddAttribute( "oncontextmenu", "javascript:return false;" );
			// Every "_div" in the client ID becomes "_Div" (case-sensitive), so "grid_div" gives
			// "grid_Div"; RenderAttributes writes ClientID unchanged.
			writer.AddAttribute("swID",base.ClientID.Replace("_div","_Div"));
			writer.AddAttribute( HtmlTextWriterAttribute.Id.ToString() , this.UniqueID);
			writer.AddAttribute("imgAsc", this.ImgAsc );
			writer.AddAttribute("imgDesc", this.ImgDesc  );

			// Adding string.Empty turns a missing TableBorder into "", so both missing and empty
			// skip this; a value of "1px solid" yields style "border:1px solid".
			if( this.Attributes["TableBorder"]+string.Empty!=string.Empty)
			{
				writer.AddAttribute("style","border:"+this.Attributes["TableBorder"]);
			}

			// Boolean flags are written only when true; a false setting leaves the attribute out
			// entirely rather than writing "false".
			if( this.FillMargins )
			{
				writer.AddAttribute("fillMargins","true");
			}
			if( this.HasFrozenCols() )
			{
				writer.AddAttribute("hasPin ","true");
			}
			if( this.StatusBarVisible )
			{
				writer.AddAttribute("hasStatus ","true");
			}
			if( this.RowHeaderVisible )
			{
				writer.AddAttribute("hasSerial","true");  
			}
			if( this.SelectColumnVisible )
			{
				writer.AddAttribute("hasSelectColumn","true");  
			}

			// ReadOnly maps to "1" and editable to "0", while SelectionMode is sent as its numeric
			// enum value.
			writer.AddAttribute("editOption", this.ReadOnly ?"1":"0");
			writer.AddAttribute("selectOption", ((int)this.SelectionMode).ToString());

			if( this.AllowAdd )
			{
				writer.AddAttribute("AllowAdd","true");  
			}
			if( this.AllowDelete )
			{
				writer.AddAttribute("AllowDelete","true");  
			}
			if( this.SelectMouseOverPaintFrozenRows )
			{
				writer.AddAttribute("paintFrozenRows","true");  
			}
			// Every style-name attribute is written unconditionally, even when the property is
			// empty.
			writer.AddAttribute("headerRowStyle",this.HeaderRowStyleName);
			writer.AddAttribute("headerCellStyle",this.HeaderCellStyleName);
			writer.AddAttribute("rowHeaderCellStyle",this.RowHeaderCellStyleName);
			writer.AddAttribute("pRowStyle",this.FrozenRowStyleName);
			writer.AddAttribute("pCellStyle",this.FrozenCellStyleName);
			writer.AddAttribute("pAltRowStyle",this.FrozenAlternatingRowStyleName);
			writer.AddAttribute("pAltCellStyle",this.FrozenAlternatingCellStyleName);
			writer.AddAttribute("rowStyle",this.RowStyleName);
			writer.AddAttribute("cellStyle",this.CellStyleName);
			writer.AddAttribute("activeCellStyle",this.ActiveCellStyleName);
			writer.AddAttribute("altRowStyle",this.AlternatingRowStyleName);
			writer.AddAttribute("altCellStyle",this.AlternatingCellStyleName);
			writer.AddAttribute("pSumRowStyle",this.FrozenTotalRowStyleName);
			writer.AddAttribute("pSumCellStyle",this.FrozenTotalCellStyleName);
			writer.AddAttribute("sumRowStyle",this.TotalRowStyleName);
			writer.AddAttribute("sumCellStyle",this.TotalCellStyleName);
			writer.AddAttribute("selectedRowStyle",this.SelectedRowStyleName);
			writer.AddAttribute("selectedCellStyle",this.SelectedCellStyleName);
			writer.AddAttribute("disabledCellStyle",this.DisabledCellStyleName);
			writer.AddAttribute("mouseOverRowStyle",this.MouseOverRowStyleName);
			writer.AddAttribute("mouseOverCellStyle",this.MouseOverCellStyleName);
			writer.AddAttribute("dragOverCellStyle",this.DragOverCellStyleName);
			writer.AddAttribute("statusBarStyle",this.StatusBarStyleName);

			if( this.AllowLoadOnDemand ) 
			{
				writer.AddAttribute("loadOnDemand","true"); 
			}
			// The client handler properties are read through Length with no null check, so each
			// must return a string, with empty meaning no handler is sent.
			if( this.OnLoadOnDemand.Length!=0 )
			{
				writer.AddAttribute("onLoadOnDemand",this.OnLoadOnDemand);
			}
			if( this.AddCopyData )
			{
				writer.AddAttribute("addCopyData","true"); 
			}

			// ActiveMode.SmartTable produces no anchorOption; any other mode is sent as its
			// integer value.
			if( this.ActiveMode!=ActiveMode.SmartTable )
			{
				writer.AddAttribute("anchorOption",((int)this.ActiveMode).ToString());
			}
			if( this.OnRowAdding.Length!=0 )
			{
				writer.AddAttribute("onRowAdding",OnRowAdding);
			}
			if( this.OnRowAdded.Length!=0 )
			{
				writer.AddAttribute("onRowAdded",OnRowAdded);
			}
			if( this.OnRowDeleting.Length!=0 )
			{
				writer.AddAttribute("onRowDeleting",OnRowDeleting);
			}
			if( this.OnRowDeleted.Length!=0 )
			{
				writer.AddAttribute("onRowDeleted",OnRowDeleted);
			}
			if( this.OnEnterRow.Length!=0 )
			{
				writer.AddAttribute("onEnterRow",OnEnterRow);
			}
			if( this.OnRowDataCheck.Length!=0 )
			{
				writer.AddAttribute("onRowDataCheck",OnRowDataCheck);
			}
			if( this.OnRowClicked.Length!=0 )
			{
				writer.AddAttribute("onRowClicked",OnRowClicked);
			}
			if( this.OnColTotal.Length!=0 )
			{
				writer.AddAttribute("OnColTotal",OnColTotal);
			} 
			if( this.OnRowDblClicked.Length!=0 )
			{
				writer.AddAttribute("onRowDblClicked",OnRowDblClicked);
			}
			if( this.OnRowReturnKeyStroked.Length!=0 )
			{
				writer.AddAttribute("onRowReturnKeyStroked",OnRowReturnKeyStroked);
			}
			if( this.OnRowRightButtonUp.Length!=0 )
			{
				writer.AddAttribute("onRowRightButtonUp",OnRowRightButtonUp);
			}
			if( this.OnCheckNullRow.Length!=0 )
			{
				writer.AddAttribute("checkNullRow",OnCheckNullRow);
			}
			// Either load-on-demand or paging sends page count, index and size together; with both
			// off none of the three appears.
			if( this.AllowLoadOnDemand||this.AllowPaging)
			{
				writer.AddAttribute("pageCount",this.PageCount.ToString());
				writer.AddAttribute("pageIndex",this.CurrentPageIndex.ToString());
				writer.AddAttribute("pageSize",this.PageSize.ToString()); 
			} 

			if( this.AllowSorting )
			{
				writer.AddAttribute("allowSorting","true");
				// The SortOption enum name is lower-cased; SearchOption below is lower-cased the
				// same way but written whether or not sorting is on.
				writer.AddAttribute("sortOption",this.SortOption.ToString().ToLower());
			}
			if( this.GridSizeable )
			{
				writer.AddAttribute("allowGridSize","true");
			}
			if( this.ColumnMovable )
			{
				writer.AddAttribute("allowColDrag","true");
			}
			if( this.ColumnSizeable )
			{
				writer.AddAttribute("allowColSize","true");
			}
			if( this.OnCustomSearch.Length!=0 )
			{
				writer.AddAttribute("onLocation",OnCustomSearch);
			}
			writer.AddAttribute("SearchOption",this.SearchOption.ToString().ToLower());
			 
			// A whitespace-only key counts as empty, but a non-empty key is written untrimmed.
			if( this.DataKeyField.Trim().Length!=0 )
			{
				writer.AddAttribute("dataKeyField",this.DataKeyField);
			}
			 
			if(SelectedMouseOverUsingStyle == true)
			{
				writer.AddAttribute("useStyle","true"); 
			}
			// Color.Empty means not set. ColorTranslator.ToHtml gives "#FF0000" for
			// Color.FromArgb(255,0,0) and the name for a named color such as Color.Red.
			if( SelectedCellColor != Color.Empty )
			{
				writer.AddAttribute("selectedCellColor",ColorTranslator.ToHtml(this.SelectedCellColor));
			}
			if( MouseOverCellColor != Color.Empty )
			{
				writer.AddAttribute("mouseOverCellColor",ColorTranslator.ToHtml(this.MouseOverCellColor));
			}
			if( ActiveCellColor != Color.Empty )
			{
				writer.AddAttribute("activeCellColor",ColorTranslator.ToHtml(this.ActiveCellColor));
			} 

			if( this.AllowSorting )
			{ 
				// sortcol needs both sorting enabled and a SortColumn; a null column skips it
				// silently.
				SmartGridColumn col = this.SortColumn;
				if( col!=null )writer.AddAttribute("sortcol",col.ColumnName);
			}

			if( !this.AutoSelect )
			{
				writer.AddAttribute("autoSelect","false");
			}
			// Any index below -1, such as -3, is sent as "-1"; 0 and above go out as they are.
			writer.AddAttribute("currentRowIndex",this.CurrentRowIndex>-1?this.CurrentRowIndex.ToString():"-1");
			writer.AddAttribute("currentColumnName",this.CurrentColumnName); 
			writer.AddAttribute("selection",this.selection);
		}

		/// <summary>
		/// 将中间属性的内容合并到用户的属性里面
		/// </summary>
		/// <param name="writer"></param>
		protected void ConcatMiddleToRawAttributes(HtmlTextWriter writer)
		{
			// Nothing is written when extendAttributes is empty; a dictionary holding only null
			// values still yields "{}".
			if( this.extendAttributes .Keys .Count > 0 )
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("{");
				bool first = true;
				// Keys are enumerated as string, so the dictionary must hold string keys only.
				foreach( string key in this.extendAttributes.Keys )
				{
					object att = this.extendAttributes[key];
					
					if(att != null)
					{
						// Strings, enums, DateTime and Unit values become single-quoted JavaScript
						// literals with embedded quotes escaped, bools become true or false, and
						// anything else is appended unquoted through ToString. For example, key
						// "tip" with "it's" and key "ok" with true produce
						// {'tip':'it\'s','ok':true}.
						if((att is string)||(att is Enum)||(att is DateTime)||(att is Unit))
							att = "'"+att.ToString().Replace("'","\\'")+"'";
						else if ( att is bool )
							att = att.ToString().ToLower();
					}
					else 
						continue;

					// The first flag puts commas only between written entries, so a skipped null
					// never leaves a leading or doubled comma.
					if(!first) sb.Append(",");
					first = false;
					sb.Append("'").Append(key).Append("':").Append(att);
				}
				sb.Append("}");

				// AddAttribute only queues the attribute for the next tag the writer begins, so
				// this must run before the grid element's opening tag is rendered.
				writer.AddAttribute("__ExtAtt",sb.ToString());
			}
		}

		/// <summary>
		/// 加密版采用此方法
		/// </summary>
		/// <param name="writer"></param>
		private void RenderAttributes( HtmlTextWriter writer )
		{
			// The behavior URL is added only when the user set no behavior style, with
			// string.Empty turning a missing entry into "". overflow and right are always forced.
			if( this.Style["behavior"]+string.Empty==string.Empty )writer.AddStyleAttribute("behavior","url("+WebResHelper .GetUrl(this,"smartgrid-source.htc", ResType.Htc )+")");
			writer.AddStyleAttribute("overflow","hidden");
			writer.AddStyleAttribute("right","0px");

			// From here on, names, values and conditions match RawAttributesToMiddle, but they go
			// straight onto the page writer.
			writer.AddAttribute( "class", GridStyleName );
			writer.AddAttribute( "onselectstart", "javascript:return false;" );
			writer.AddAttribute( "oncontextmenu", "javascript:return false;" );
			// ClientID goes out unchanged here, unlike the "_Div" rewrite in
			// RawAttributesToMiddle.
			writer.AddAttribute("swID",base.ClientID);
			writer.AddAttribute( HtmlTextWriterAttribute.Id , this.UniqueID);
			writer.AddAttribute("imgAsc", this.ImgAsc );
			writer.AddAttribute("imgDesc", this.ImgDesc  );

			if( this.FillMargins )
			{
				writer.AddAttribute("fillMargins","true");
			}
			if( this.HasFrozenCols() )
			{
				writer.AddAttribute("hasPin ","true");
			}
			if( this.StatusBarVisible )
			{
				writer.AddAttribute("hasStatus ","true");
			}
			if( this.RowHeaderVisible )
			{
				writer.AddAttribute("hasSerial","true");  
			}
			if( this.SelectColumnVisible )
			{
				writer.AddAttribute("hasSelectColumn","true");  
			}

			writer.AddAttribute("editOption", this.ReadOnly ?"1":"0");
			writer.AddAttribute("selectOption", ((int)this.SelectionMode).ToString());

			if( this.AllowAdd )
			{
				writer.AddAttribute("AllowAdd","true");  
			}
			if( this.AllowDelete )
			{
				writer.AddAttribute("AllowDelete","true");  
			}
			if( this.SelectMouseOverPaintFrozenRows )
			{
				writer.AddAttribute("paintFrozenRows","true");  
			}
			writer.AddAttribute("headerRowStyle",this.HeaderRowStyleName);
			writer.AddAttribute("headerCellStyle",this.HeaderCellStyleName);
			writer.AddAttribute("rowHeaderCellStyle",this.RowHeaderCellStyleName);
			writer.AddAttribute("pRowStyle",this.FrozenRowStyleName);
			writer.AddAttribute("pCellStyle",this.FrozenCellStyleName);
			writer.AddAttribute("pAltRowStyle",this.FrozenAlternatingRowStyleName);
			writer.AddAttribute("pAltCellStyle",this.FrozenAlternatingCellStyleName);
			writer.AddAttribute("rowStyle",this.RowStyleName);
			writer.AddAttribute("cellStyle",this.CellStyleName);
			writer.AddAttribute("activeCellStyle",this.ActiveCellStyleName);
			writer.AddAttribute("altRowStyle",this.AlternatingRowStyleName);
			writer.AddAttribute("altCellStyle",this.AlternatingCellStyleName);
			writer.AddAttribute("pSumRowStyle",this.FrozenTotalRowStyleName);
			writer.AddAttribute("pSumCellStyle",this.FrozenTotalCellStyleName);
			writer.AddAttribute("sumRowStyle",this.TotalRowStyleName);
			writer.AddAttribute("sumCellStyle",this.TotalCellStyleName);
			writer.AddAttribute("selectedRowStyle",this.SelectedRowStyleName);
			writer.AddAttribute("selectedCellStyle",this.SelectedCellStyleName);
			writer.AddAttribute("disabledCellStyle",this.DisabledCellStyleName);
			writer.AddAttribute("mouseOverRowStyle",this.MouseOverRowStyleName);
			writer.AddAttribute("mouseOverCellStyle",this.MouseOverCellStyleName);
			writer.AddAttribute("dragOverCellStyle",this.DragOverCellStyleName);
			writer.AddAttribute("statusBarStyle",this.StatusBarStyleName);

			if( this.AllowLoadOnDemand ) 
			{
				writer.AddAttribute("loadOnDemand","true"); 
			}
			if( this.OnLoadOnDemand.Length!=0 )
			{
				writer.AddAttribute("onLoadOnDemand",this.OnLoadOnDemand);
			}
			if( this.AddCopyData )
			{
				writer.AddAttribute("addCopyData","true"); 
			}

			if( this.ActiveMode!=ActiveMode.SmartTable )
			{
				writer.AddAttribute("anchorOption",((int)this.ActiveMode).ToString());
			}
			if( this.OnRowAdding.Length!=0 )
			{
				writer.AddAttribute("onRowAdding",OnRowAdding);
			}
			if( this.OnRowAdded.Length!=0 )
			{
				writer.AddAttribute("onRowAdded",OnRowAdded);
			}
			if( this.OnRowDeleting.Length!=0 )
			{
				writer.AddAttribute("onRowDeleting",OnRowDeleting);
			}
			if( this.OnRowDeleted.Length!=0 )
			{
				writer.AddAttribute("onRowDeleted",OnRowDeleted);
			}
			if( this.OnEnterRow.Length!=0 )
			{
				writer.AddAttribute("onEnterRow",OnEnterRow);
			}
			if( this.OnRowDataCheck.Length!=0 )
			{
				writer.AddAttribute("onRowDataCheck",OnRowDataCheck);
			}
			if( this.OnRowClicked.Length!=0 )
			{
				writer.AddAttribute("onRowClicked",OnRowClicked);
			}
			if( this.OnColTotal.Length!=0 )
			{
				writer.AddAttribute("OnColTotal",OnColTotal);
			} 
			if( this.OnRowDblClicked.Length!=0 )
			{
				writer.AddAttribute("onRowDblClicked",OnRowDblClicked);
			}
			if( this.OnRowReturnKeyStroked.Length!=0 )
			{
				writer.AddAttribute("onRowReturnKeyStroked",OnRowReturnKeyStroked);
			}
			if( this.OnRowRightButtonUp.Length!=0 )
			{
				writer.AddAttribute("onRowRightButtonUp",OnRowRightButtonUp);
			}
			if( this.OnCheckNullRow.Length!=0 )
			{
				writer.AddAttribute("checkNullRow",OnCheckNullRow);
			}
			if( this.AllowLoadOnDemand||this.AllowPaging)
			{
				writer.AddAttribute("pageCount",this.PageCount.ToString());
				writer.AddAttribute("pageIndex",this.CurrentPageIndex.ToString());
				writer.AddAttribute("pageSize",this.PageSize.ToString()); 
			} 

			if( this.AllowSorting )
			{
				writer.AddAttribute("allowSorting","true");
				writer.AddAttribute("sortOption",this.SortOption.ToString().ToLower());
			}
			if( this.GridSizeable )
			{
				writer.AddAttribute("allowGridSize","true");
			}
			if( this.ColumnMovable )
			{
				writer.AddAttribute("allowColDrag","true");
			}
			if( this.ColumnSizeable )
			{
				writer.AddAttribute("allowColSize","true");
			}
			if( this.OnCustomSearch.Length!=0 )
			{
				writer.AddAttribute("onLocation",OnCustomSearch);
			}
			writer.AddAttribute("SearchOption",this.SearchOption.ToString().ToLower());
			 
			if( this.DataKeyField.Trim().Length!=0 )
			{
				writer.AddAttribute("dataKeyField",this.DataKeyField);
			}
			 
			if(SelectedMouseOverUsingStyle == true)
			{
				writer.AddAttribute("useStyle","true"); 
			}
			if( SelectedCellColor != Color.Empty )
			{
				writer.AddAttribute("selectedCellColor",ColorTranslator.ToHtml(this.SelectedCellColor));
			}
			if( MouseOverCellColor != Color.Empty )
			{
				writer.AddAttribute("mouseOverCellColor",ColorTranslator.ToHtml(this.MouseOverCellColor));
			}
			if( ActiveCellColor != Color.Empty )
			{
				writer.AddAttribute("activeCellColor",ColorTranslator.ToHtml(this.ActiveCellColor));
			} 

			if( this.AllowSorting )
			{ 
				SmartGridColumn col = this.SortColumn;
				if( col!=null )writer.AddAttribute("sortcol",col.ColumnName);
			}

			if( !this.AutoSelect )
			{
				writer.AddAttribute("autoSelect","false");
			}
			writer.AddAttribute("currentRowIndex",this.CurrentRowIndex>-1?this.CurrentRowIndex.ToString():"-1");
			writer.AddAttribute("currentColumnName",this.CurrentColumnName); 
			writer.AddAttribute("selection",this.selection);
		}
		public string ImgDesc {
			get
			{
				// Only an exactly empty field falls back to the embedded desc.gif URL; a null
				// field is returned as null.
				if(this.imgDesc == string.Empty) return WebResHelper.GetUrl(this,"desc.gif",ResType.Img); else return this.imgDesc;
			}
			set
			{
				this.imgDesc = value;
			}
		}
		public string ImgAsc 
		{
			get
			{
				// Same fallback as ImgDesc, but using asc.gif; a null field is returned as null.
				if(this.imgAsc == string.Empty) return WebResHelper.GetUrl(this,"asc.gif",ResType.Img); else return this.imgAsc;
			}
			set
			{
				this.imgAsc = value;
			}
		}
		 
		/// <summary>
		/// 普通版采用此方法
		/// </summary>
		/// <param name="writer"></param>
		private void RenderAttributesSecret( HtmlTextWriter writer )
		{    
			// Two settings appear only in this method: NegativeFormatColor when not empty, and
			// RowHeaderStartIndex above 1, so 5 is written as "5" while 1 or less is left out.
			if( this.NegativeFormatColor!=string.Empty ) writer.AddAttribute("NegativeFormatColor",this.NegativeFormatColor);
			if( this.RowHeaderStartIndex>1 ) writer.AddAttribute("RowHeaderStartIndex",this.RowHeaderStartIndex.ToString());
			// The default behavior adds url('#default#userData') after smartgrid.htc, and right is
			// forced to 0px only when the user left it unset; overflow is always hidden.
			if( this.Style["behavior"]+string.Empty==string.Empty )writer.AddStyleAttribute("behavior","url("+WebResHelper .GetUrl(this,"smartgrid.htc", ResType.Htc )+") url('#default#userData')");
			if( this.Style["right"]+string.Empty==string.Empty )writer.AddStyleAttribute("right","0px");
			writer.AddStyleAttribute("overflow","hidden");

			writer.AddAttribute( "class", GridStyleName ); 
			writer.AddAttribute( "onselectstart", "javascript:return false;" );
			writer.AddAttribute( "oncontextmenu", "javascript:return false;" );
			// Values mostly match RenderAttributes but use the short names as they stand;
			// fillMargins, OnColTotal, pageCount, pageSize and dataKeyField keep readable names.
			writer.AddAttribute("G1",base.ClientID);
			writer.AddAttribute( HtmlTextWriterAttribute.Id , this.UniqueID);
			writer.AddAttribute("A1", this.ImgAsc );
			writer.AddAttribute("A2", this.ImgDesc  );

			if( this.FillMargins )
			{
				writer.AddAttribute("fillMargins","true");
			}
			if( this.HasFrozenCols() )
			{
				writer.AddAttribute("A3 ","true");
			}
			if( this.StatusBarVisible )
			{
				writer.AddAttribute("A4 ","true");
			}
			if( this.RowHeaderVisible )
			{
				writer.AddAttribute("A5","true");  
			}
			if( this.SelectColumnVisible )
			{
				writer.AddAttribute("G3","true");  
			}

			writer.AddAttribute("A6", this.ReadOnly ?"1":"0");
			writer.AddAttribute("A7", ((int)this.SelectionMode).ToString());

			if( this.AllowAdd )
			{
				writer.AddAttribute("A8","true");  
			}
			if( this.AllowDelete )
			{
				writer.AddAttribute("A9","true");  
			}
			if( this.SelectMouseOverPaintFrozenRows )
			{
				writer.AddAttribute("G2","true");  
			}
			writer.AddAttribute("B1",this.HeaderRowStyleName);
			writer.AddAttribute("B2",this.HeaderCellStyleName);
			writer.AddAttribute("B3",this.RowHeaderCellStyleName);
			writer.AddAttribute("B4",this.FrozenRowStyleName);
			writer.AddAttribute("B5",this.FrozenCellStyleName);
			writer.AddAttribute("B6",this.FrozenAlternatingRowStyleName);
			writer.AddAttribute("B7",this.FrozenAlternatingCellStyleName);
			writer.AddAttribute("B8",this.RowStyleName);
			writer.AddAttribute("B9",this.CellStyleName);
			// B10 and C1 carry the alternating styles and C8 the active-cell style, so the order
			// differs from RenderAttributes.
			writer.AddAttribute("B10",this.AlternatingRowStyleName);
			writer.AddAttribute("C1",this.AlternatingCellStyleName);
			writer.AddAttribute("C2",this.FrozenTotalRowStyleName);
			writer.AddAttribute("C3",this.FrozenTotalCellStyleName);
			writer.AddAttribute("C4",this.TotalRowStyleName);
			writer.AddAttribute("C5",this.TotalCellStyleName);
			writer.AddAttribute("C6",this.SelectedRowStyleName);
			writer.AddAttribute("C7",this.SelectedCellStyleName);
			writer.AddAttribute("C8",this.ActiveCellStyleName);
			writer.AddAttribute("C9",this.DisabledCellStyleName);
			writer.AddAttribute("C10",this.MouseOverRowStyleName);
			writer.AddAttribute("D1",this.MouseOverCellStyleName);
			writer.AddAttribute("D2",this.DragOverCellStyleName);
			writer.AddAttribute("D3",this.StatusBarStyleName);

			if( this.AllowLoadOnDemand ) 
			{
				writer.AddAttribute("D4","true"); 
			}
			if( this.OnLoadOnDemand.Length!=0 )
			{
				writer.AddAttribute("D5",this.OnLoadOnDemand);
			}
			if( this.AddCopyData )
			{
				writer.AddAttribute("D6","true"); 
			}

			if( this.ActiveMode!=ActiveMode.SmartTable )
			{
				// D7 is left out in SmartTable mode, just as anchorOption is in the other methods.
				writer.AddAttribute("D7",((int)this.ActiveMode).ToString());
			}
			if( this.OnRowAdding.Length!=0 )
			{
				writer.AddAttribute("D8",OnRowAdding);
			}
			if( this.OnRowAdded.Length!=0 )
			{
				writer.AddAttribute("D9",OnRowAdded);
			}
			if( this.OnRowDeleting.Length!=0 )
			{
				writer.AddAttribute("D10",OnRowDeleting);
			}
			if( this.OnRowDeleted.Length!=0 )
			{
				writer.AddAttribute("E",OnRowDeleted);
			}
			if( this.OnEnterRow.Length!=0 )
			{
				writer.AddAttribute("E1",OnEnterRow);
			}
			if( this.OnRowDataCheck.Length!=0 )
			{
				writer.AddAttribute("E2",OnRowDataCheck);
			}
			if( this.OnRowClicked.Length!=0 )
			{
				writer.AddAttribute("E3",OnRowClicked);
			}
			if( this.OnColTotal.Length!=0 )
			{
				writer.AddAttribute("OnColTotal",OnColTotal);
			} 
			if( this.OnRowDblClicked.Length!=0 )
			{
				writer.AddAttribute("E4",OnRowDblClicked);
			}
			if( this.OnRowReturnKeyStroked.Length!=0 )
			{
				writer.AddAttribute("E5",OnRowReturnKeyStroked);
			}
			if( this.OnRowRightButtonUp.Length!=0 )
			{
				writer.AddAttribute("E6",OnRowRightButtonUp);
			}
			if( this.OnCheckNullRow.Length!=0 )
			{
				writer.AddAttribute("E61",OnCheckNullRow);
			}
			if( this.AllowLoadOnDemand||this.AllowPaging)
			{
				writer.AddAttribute("pageCount",this.PageCount.ToString());
				// The page index goes out as currentPageIndex here, not pageIndex.
				writer.AddAttribute("currentPageIndex",this.CurrentPageIndex.ToString());
				writer.AddAttribute("pageSize",this.PageSize.ToString()); 
			} 

			if( this.AllowSorting )
			{
				writer.AddAttribute("E10","true");
				writer.AddAttribute("E11",this.SortOption.ToString().ToLower());
			}
			// This sizing flag is inverted: F1="false" is written only when GridSizeable is off,
			// and nothing is written when it is on.
			if( !this.GridSizeable )
			{
				writer.AddAttribute("F1","false");
			}
			if( this.ColumnMovable )
			{
				writer.AddAttribute("F2","true");
			}
			if( this.ColumnSizeable )
			{
				writer.AddAttribute("F3","true");
			}
			if( this.OnCustomSearch.Length!=0 )
			{
				writer.AddAttribute("F4",OnCustomSearch);
			}
			writer.AddAttribute("F5",this.SearchOption.ToString().ToLower());
			 
			if( this.DataKeyField.Trim().Length!=0 )
			{
				writer.AddAttribute("dataKeyField",this.DataKeyField);
			}
			 
			if(SelectedMouseOverUsingStyle == true)
			{
				writer.AddAttribute("F6","true"); 
			}
			if( SelectedCellColor != Color.Empty )
			{
				writer.AddAttribute("F7",ColorTranslator.ToHtml(this.SelectedCellColor));
			}
			if( MouseOverCellColor != Color.Empty )
			{
				writer.AddAttribute("F8",ColorTranslator.ToHtml(this.MouseOverCellColor));
			}
			if( ActiveCellColor != Color.Empty )
			{
				writer.AddAttribute("F9",ColorTranslator.ToHtml(this.ActiveCellColor));
			} 

			if( this.AllowSorting )
			{ 
				SmartGridColumn col = this.SortColumn;
				if( col!=null )writer.AddAttribute("F10",col.ColumnName);
			}

			if( !this.AutoSelect )
			{
				writer.AddAttribute("F11","false");
			}
			// F12 to F14 carry the current row index (below -1 sent as "-1"), current column name
			// and selection, as in the other two methods.
			writer.AddAttribute("F12",this.CurrentRowIndex>-1?this.CurrentRowIndex.ToString():"-1");
			writer.AddAttribute("F13",this.CurrentColumnName); 
			writer.AddAttribute("F14",this.selection);
		}
       
		public  void Export2Excel()
		{
			// Passing null makes the overload below generate a GUID file name.
			Export2Excel(null);
		}
		/// <summary>
		/// 导出到Excel
		/// </summary>
		/// <param name="file">导出文件名</param>
		public  void Export2Excel(string file)
		{ 
			// A null, empty or whitespace-only name is replaced by a new GUID string; either way
			// ".xls" is appended for the download name.
			if( file == null || file.Trim().Length == 0 )
			{
				file = Guid.NewGuid().ToString();
			}
			Page.Response.Charset = ("GB2312");
			Page.Response.AppendHeader("Content-Disposition","attachment;filename="+file+".xls");  
			// The charset header says GB2312, and the body is encoded as GB2312, so the declared
			// charset and the real bytes agree.
			Page.Response.ContentEncoding = Encoding.GetEncoding("GB2312");  
			Page.Response.ContentType = "application/ms-excel";
			// The whole grid is rendered into a string first, then written to the response in one
			// piece.
			StringWriter strWriter = new StringWriter();  
			HtmlTextWriter htmlWriter = new HtmlTextWriter(strWriter);
			this.Render2Excel(htmlWriter); 
			Page.Response.Write(strWriter.ToString());    
			// Response.End ends the request, throwing ThreadAbortException in ASP.NET, so nothing
			// after Export2Excel in the caller runs and no normal page output follows the table.
			Page.Response.End();  
		}
		private void Render2Excel(HtmlTextWriter writer)
		{ 
			// The flag is set and not reset here, and the data source is rebuilt before any
			// markup, so every render call below runs with both in place.
			IsExport2Excel = true;
			CreatePagedDataSource2( );  

			// The export is a two-row table: headers in the first row, data in the second, each
			// split into a frozen-column cell and a main cell. Frozen cells appear only when
			// HasFrozenCols is true, so with no frozen columns each row has a single cell.
			writer.Write("<table cellspacing=\"0\" cellpadding=\"0\">"); 
			writer.Write("<colgroup>");
			if(this.HasFrozenCols())
			{
				// CalcFrozenWidth fixes the frozen column's width, while the main column gets
				// none.
				writer.Write("<col width=\""+this.CalcFrozenWidth().ToString()+"\"/>");
			}
			writer.Write("<col />");
			writer.Write("</colgroup>"); 
			writer.Write("<tr>");
			if(this.HasFrozenCols())
			{
				writer.Write("<td nowrap valign=\"top\">");
				this.RenderFrozenHeadHtml(writer,true); 
				writer.Write("</td>");
			} 
			writer.Write("<td nowrap valign=\"top\">");
			this.RenderHeadHtml(writer,true);
			writer.Write("</td>");
			writer.Write("</tr>"); 

			writer.Write("<tr>");
			if(this.HasFrozenCols())
			{
				writer.Write("<td nowrap valign=\"top\">");
				this.RenderFrozenContentHtml(writer,true);
				writer.Write("</td>");
			}
			writer.Write("<td nowrap valign=\"top\">");
			this.RenderContentHtml(writer);
			// Column control XML is written into the same cell, right after the row content.
			this.RenderColumnControlXML(writer);
			writer.Write("</td>");
			writer.Write("</tr>"); 
			writer.Write("</table>");
		}

		private string GetMacAddress()
		{
			try
			{
				// Queries WMI for IP-enabled adapters and keeps only the first one's MacAddress
				// with colons removed. With no such adapter it returns null, and any exception,
				// including a missing MacAddress value, yields an empty string.
				ManagementObjectSearcher query;
				query = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled=TRUE"); 

				string macAddress = null;
				foreach (ManagementObject mo in query.Get())
				{
					macAddress = mo["MacAddress"].ToString().Trim();
					macAddress = macAddress.Replace(":","");
					break;
				}
				return macAddress;
			}
			catch
			{
				return string.Empty;
			}

		}

		protected override void Render(HtmlTextWriter writer)
		{   
			// An empty Width is set to 100% on the control itself, so later reads of Width also
			// see 100%; an explicit width is left alone.
			if( Width.IsEmpty ) Width = new Unit("100%");

			base.Render (writer);
		}
	}
}
