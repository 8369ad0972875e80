/*
 * Builds the control tree and the HTML of a single web form for editing a scheduled plan. The form
 * holds a plan number and name, schedule type, period and day pickers, a start date and time, a
 * backup path with a browse button, a save-days count, several check boxes, a store-selection
 * block and red notice labels. FrameworkInitialize points the page at a shared string resource and
 * calls __BuildControlTree, which calls one builder per control and adds each result in a fixed
 * order. Render delegates then mix resource slices, inline text and child controls chosen by
 * index, so the builder order and the render indices must change together. Most behaviour runs in
 * client script: controls name client functions or set isUpdate, and the page script has control
 * IDs and resource texts written into it at render time.
 */
namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.Linq;


	using Ufida.T.EAP.WebControls;
	using Ufida.T.EAP.Voucher.WebControls;

    
    #line 1 "SM/BackUpRestore/editplan.aspx"
    /// <summary>
    /// Page handler that derives from EditPlan and implements IHttpHandler, so the runtime can call
    /// ProcessRequest on it directly. It declares no control fields of its own. Every field it
    /// assigns, such as tbPlanID, Head1 or form1, is inherited from EditPlan or one of its bases,
    /// and that is how server code in those classes reaches the controls built here. All the
    /// builders run inside FrameworkInitialize, which is called from ProcessRequest before the page
    /// lifecycle events, so these fields are set by the time inherited handlers such as
    /// btnSubmit_Click run.
    /// </summary>
    public class sm_backuprestore_editplan_aspx : global::EditPlan, System.Web.IHttpHandler
    {
        
        /// <summary>
        /// Becomes true once the two static fields below hold their values. The constructor tests
        /// it, so the first constructed instance reads the resource and builds the dependency list,
        /// and later instances skip that work. It is static, so the flag is shared by every
        /// instance in the application domain.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the page's string resource as returned by ReadStringResource. FrameworkInitialize
        /// passes it to SetStringResourcePointer with offset 0 on every request. After that, each
        /// CreateResourceBasedLiteralControl and WriteUTF8ResourceString call in this class reads a
        /// byte range out of this one shared object.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Holds the wrapped form of the four dependency paths, built once by
        /// GetWrappedFileDependencies and shared by all instances. FrameworkInitialize hands it to
        /// AddWrappedFileDependencies for each request, so the wrapping is not repeated per
        /// request.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Sets the app-relative path on every new instance, because it is per-instance page state.
        /// It then fills the static resource and dependency fields only if no earlier instance has
        /// filled them. Both static values are the same for every request to this page, which is
        /// why they can be shared.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public sm_backuprestore_editplan_aspx()
        {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/SM/BackUpRestore/editplan.aspx";
            // This is the first-instance guard. The flag is set only after both static fields are
            // assigned, so a later instance that sees true also finds the resource and the
            // dependencies in place.
            if ((ASP.sm_backuprestore_editplan_aspx.__initialized == false))
            {
                ASP.sm_backuprestore_editplan_aspx.__stringResource = this.ReadStringResource();
                // There are four dependency paths: the page markup, its code file, the
                // RefStyleSheet user control and that control's code file. The last two match the
                // commonpage_refstylesheet_ascx instance that __BuildControlRefStyleSheet1
                // creates. A further user control or include would need another entry and a larger
                // array.
                dependencies = new string[4];
                dependencies[0] = "~/SM/BackUpRestore/editplan.aspx";
                dependencies[1] = "~/SM/BackUpRestore/editPlan.aspx.cs";
                dependencies[2] = "~/CommonPage/RefStyleSheet.ascx";
                dependencies[3] = "~/CommonPage/RefStyleSheet.ascx.cs";
                // Wrapping is done once here, so FrameworkInitialize only has to pass the ready
                // object on.
                ASP.sm_backuprestore_editplan_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.sm_backuprestore_editplan_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Builds the charset meta as the first child of the head, ahead of the title. The charset
        /// is set through the attribute accessor because HtmlMeta offers properties for Content,
        /// HttpEquiv, Name and Scheme but none for charset.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta __BuildControl__control2()
        {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("charset", "utf-8");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the Literal that forms the page title's text and stores it in the inherited
        /// Literal1 field. The text comes from the global resource class Account, key Account1337,
        /// for whatever culture is current while the tree is being built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal __BuildControlLiteral1()
        {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal1 = @__ctrl;
            @__ctrl.ID = "Literal1";
            #line 7 "SM/BackUpRestore/editplan.aspx"
            // Convert.ToString with an IFormatProvider returns an empty string for a null
            // argument. A missing resource key therefore leaves the title empty instead of
            // throwing. A non-string resource value is formatted with the current culture.
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account1337"), System.Globalization.CultureInfo.CurrentCulture);
        
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the title element with Literal1 between two whitespace literals. The head builder
        /// adds it right after the charset meta, and its visible text is whatever Literal1 holds.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3()
        {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            System.Web.UI.IParserAccessor @__parser;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The whitespace literals only affect the layout of the emitted HTML source. Removing
            // them changes no rendered text, because whitespace around title content collapses in
            // the browser.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            System.Web.UI.WebControls.Literal __ctrl1;
            __ctrl1 = this.__BuildControlLiteral1();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta __BuildControl__control4()
        {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Pragma");
            @__ctrl.Content = "no-cache";
            return @__ctrl;
        }
        
        /// <summary>
        /// X-UA-Compatible with IE=edge asks Internet Explorer to use its newest document mode.
        /// Other browsers disregard this meta.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta __BuildControl__control5()
        {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "X-UA-Compatible");
            @__ctrl.Content = "IE=edge";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead __BuildControlHead1()
        {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            System.Web.UI.IParserAccessor @__parser;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            this.Head1 = @__ctrl;
            @__ctrl.ID = "Head1";
            System.Web.UI.HtmlControls.HtmlMeta __ctrl1;
            __ctrl1 = this.__BuildControl__control2();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            System.Web.UI.HtmlControls.HtmlTitle __ctrl2;
            __ctrl2 = this.__BuildControl__control3();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <!--"));
            System.Web.UI.HtmlControls.HtmlMeta __ctrl3;
            __ctrl3 = this.__BuildControl__control4();
            @__parser.AddParsedSubObject(__ctrl3);
            // The base element with target _self makes links and form submissions in this document
            // open in the same window or frame by default.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("-->\r\n    <base target=\"_self\" />\r\n    "));
            System.Web.UI.HtmlControls.HtmlMeta __ctrl4;
            __ctrl4 = this.__BuildControl__control5();
            @__parser.AddParsedSubObject(__ctrl4);
            // Bytes 0 to 263 of the string resource, flagged as ASCII-only, become the last child
            // of the head. This literal is created during tree building, so the resource pointer
            // must already be set when __BuildControlTree runs. The next slice, used by
            // __Renderform1, starts at 264, and every later slice starts where the previous one
            // ended.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 264, true));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Label1, the plan number caption written into the first cell of the form. It uses
        /// 12px text from the Account resource key Account1339.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel1()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            // The style-sheet skin is applied before the properties below are set, so any value
            // set in code afterwards replaces the value the skin supplied. The same order, skin
            // first and then ID and other properties, is used in every WebControl builder here.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label1";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            #line 47 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account1339"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds tbPlanID, the plan number box and the first tab stop. Three validators,
        /// CustomValidator2, RequiredFieldValidator1 and RangeValidator1, find it through the ID
        /// string tbPlanID. Renaming this ID means changing all three ControlToValidate values to
        /// match.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltbPlanID()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbPlanID = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tbPlanID";
            @__ctrl.TabIndex = ((short)(1));
            #line 58 "SM/BackUpRestore/editplan.aspx"
            // A read-only TextBox does not load a changed posted value on postback. Its Text
            // therefore comes from what the server assigned and from view state, not from what the
            // browser sends.
            @__ctrl.ReadOnly = true;
        
            #line default
            #line hidden
            
            #line 56 "SM/BackUpRestore/editplan.aspx"
            // The three-character limit fits the 0 to 999 range of RangeValidator1. For example,
            // 999 can be entered, but 1000 cannot be typed at all. The limit applies only in the
            // browser.
            @__ctrl.MaxLength = 3;
        
            #line default
            #line hidden
            
            #line 57 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(137d, System.Web.UI.WebControls.UnitType.Pixel);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// CustomValidator2 runs the client script function valPlanNum against tbPlanID, shown
        /// dynamically. ValidateEmptyText is left at false, so empty text is not passed to the
        /// function, and RequiredFieldValidator1 covers that case instead.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CustomValidator __BuildControlCustomValidator2()
        {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.CustomValidator2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CustomValidator2";
            // The function is looked up by this name in the page script at validation time. A
            // rename in either place must be matched in the other, or client validation of the
            // plan number will not find the function.
            @__ctrl.ClientValidationFunction = "valPlanNum";
            @__ctrl.ControlToValidate = "tbPlanID";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderCustomValidator2));
            return @__ctrl;
        }
        
        /// <summary>
        /// Render delegate that supplies CustomValidator2's visible content: an alarm image whose
        /// alt text is Resources.Common.CommonIsError. The text is read from the strongly typed
        /// resource class at render time, so it follows the culture current during rendering. The
        /// other validator delegates in this class repeat this pattern and differ only in image
        /// path and alt text.
        /// </summary>
        private void __RenderCustomValidator2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            
            #line 65 "SM/BackUpRestore/editplan.aspx"
            __w.Write("<img src=\"../../App_Themes/Ufida/images/alarm.gif\" alt=\"");
            
            #line default
            #line hidden
            
            #line 65 "SM/BackUpRestore/editplan.aspx"
            __w.Write(Resources.Common.CommonIsError);
            
            #line default
            #line hidden
            
            #line 65 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\"/>");
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// RequiredFieldValidator1 fails when tbPlanID's trimmed text equals the trimmed
        /// InitialValue, which is empty by default. Whitespace-only text such as three spaces
        /// therefore fails. Dynamic display means the validator takes no layout space until it
        /// shows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator1()
        {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator1";
            @__ctrl.ControlToValidate = "tbPlanID";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            // The ErrorMessage of * is kept as the validator's error text. Its visible content
            // comes from the render delegate attached just below.
            @__ctrl.ErrorMessage = "*";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderRequiredFieldValidator1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Content for RequiredFieldValidator1: the alarm image with alt text
        /// Resources.Common.CommonCodeIsNull, written in three parts around the resource value.
        /// </summary>
        private void __RenderRequiredFieldValidator1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            
            #line 70 "SM/BackUpRestore/editplan.aspx"
            __w.Write("<img src=\"../../App_Themes/Ufida/images/alarm.gif\" alt=\"");
            
            #line default
            #line hidden
            
            #line 70 "SM/BackUpRestore/editplan.aspx"
            __w.Write(Resources.Common.CommonCodeIsNull);
            
            #line default
            #line hidden
            
            #line 70 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\"/>");
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// RangeValidator1 converts tbPlanID's text to an integer and checks that 0 ≤ value ≤ 999.
        /// Some traced cases: 42 passes. -1 fits in three characters but is below the minimum, so
        /// it fails. 12a cannot be converted and so counts as invalid. Empty text is not checked
        /// here and is left to RequiredFieldValidator1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RangeValidator __BuildControlRangeValidator1()
        {
            System.Web.UI.WebControls.RangeValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RangeValidator();
            this.RangeValidator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RangeValidator1";
            @__ctrl.ControlToValidate = "tbPlanID";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.ErrorMessage = "*";
            // The bounds are strings, but Type Integer makes the comparison numeric. So 100 is
            // above 99, even though as text it would sort before 99.
            @__ctrl.MaximumValue = "999";
            @__ctrl.MinimumValue = "0";
            @__ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Integer;
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderRangeValidator1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Content for RangeValidator1. It also uses the CommonIsError alt text, so a range failure
        /// and a valPlanNum failure show identical markup.
        /// </summary>
        private void __RenderRangeValidator1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            
            #line 73 "SM/BackUpRestore/editplan.aspx"
            __w.Write("<img src=\"../../App_Themes/Ufida/images/alarm.gif\" alt=\"");
            
            #line default
            #line hidden
            
            #line 73 "SM/BackUpRestore/editplan.aspx"
            __w.Write(Resources.Common.CommonIsError);
            
            #line default
            #line hidden
            
            #line 73 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\"/>");
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds Label2, the caption of the plan name row. Unlike most captions here, its text is
        /// a fixed string in code rather than a resource lookup, so it does not change with the
        /// culture.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel2()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label2";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            // This fixed text is the same for every culture. Changing it means editing code rather
            // than a resource file.
            @__ctrl.Text = "计划名称";
            return @__ctrl;
        }
        
        /// <summary>
        /// RequiredFieldValidator2 checks tbPlanName through the ID string. In the render order it
        /// is written in the caption cell, before the text box it checks rather than after it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator2()
        {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator2";
            @__ctrl.ControlToValidate = "tbPlanName";
            @__ctrl.ErrorMessage = "*";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderRequiredFieldValidator2));
            return @__ctrl;
        }
        
        /// <summary>
        /// Content for RequiredFieldValidator2: the alarm image with alt text CommonCodeIsNull, the
        /// same markup RequiredFieldValidator1 shows.
        /// </summary>
        private void __RenderRequiredFieldValidator2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            
            #line 86 "SM/BackUpRestore/editplan.aspx"
            __w.Write("<img src=\"../../App_Themes/Ufida/images/alarm.gif\" alt=\"");
            
            #line default
            #line hidden
            
            #line 86 "SM/BackUpRestore/editplan.aspx"
            __w.Write(Resources.Common.CommonCodeIsNull);
            
            #line default
            #line hidden
            
            #line 86 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\"/>");
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds tbPlanName, the second tab stop, 137px wide and limited to 30 typed characters.
        /// Its onchange attribute sets the client variable isUpdate to true. The same one-line
        /// script is attached to most editable fields on the page, so any edit marks the form as
        /// changed in the browser.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltbPlanName()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbPlanName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tbPlanName";
            @__ctrl.TabIndex = ((short)(2));
            #line 96 "SM/BackUpRestore/editplan.aspx"
            // MaxLength limits only typing in the browser. The TextBox does not cut a longer
            // posted value to 30 characters on the server.
            @__ctrl.MaxLength = 30;
        
            #line default
            #line hidden
            
            #line 95 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(137d, System.Web.UI.WebControls.UnitType.Pixel);
        
            #line default
            #line hidden
            
            #line 94 "SM/BackUpRestore/editplan.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onchange", "isUpdate=true;");
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Label3, the caption for ddlscheduleType, using the Account resource key
        /// Account1341.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel3()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label3";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            #line 105 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account1341"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds ddlscheduleType, a RefComboBox set up with the enum named scheduleTypeEnum. Page
        /// script reads it through its ClientID, using prop("Text") and prop("Value"). It compares
        /// the displayed text with UIPGetResouce("Account", "Account1056"), and the value with the
        /// text ResourceHelper returns for Account1056, so these checks match on resource wording
        /// rather than on codes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Ufida.T.EAP.WebControls.RefComboBox __BuildControlddlscheduleType()
        {
            Ufida.T.EAP.WebControls.RefComboBox @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.RefComboBox();
            this.ddlscheduleType = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlscheduleType";
            #line 106 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(137d, System.Web.UI.WebControls.UnitType.Pixel);
        
            #line default
            #line hidden
            
            #line 108 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.EnumName = "scheduleTypeEnum";
        
            #line default
            #line hidden
            
            #line 110 "SM/BackUpRestore/editplan.aspx"
            // DropDownPanelID holds the ID string of DropDownComboList1, the control built last in
            // the form. ddlPeriod and ddlOccursDay name the same ID, so renaming that control
            // means updating all three combo boxes.
            @__ctrl.DropDownPanelID = "DropDownComboList1";
        
            #line default
            #line hidden
            
            #line 109 "SM/BackUpRestore/editplan.aspx"
            // OnRefChanged names the client function ddlscheduleType_SelectedIndexChanged, which
            // is to run when the selection changes. The name is only a string here, so a mismatch
            // shows up in the browser rather than at compile time.
            @__ctrl.OnRefChanged = "ddlscheduleType_SelectedIndexChanged";
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Label13, the caption for ddlPeriod, using the Account resource key Account1342.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel13()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label13 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label13";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            #line 118 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account1342"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds ddlPeriod, set up with the enum named PeriodEnum and the shared drop-down panel.
        /// Its value drives the page script that rebuilds ddlOccursDay's items. The script compares
        /// it with the texts returned for Account1058, Account1059 and Account1060, and each match
        /// selects a different list for the day box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Ufida.T.EAP.WebControls.RefComboBox __BuildControlddlPeriod()
        {
            Ufida.T.EAP.WebControls.RefComboBox @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.RefComboBox();
            this.ddlPeriod = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlPeriod";
            #line 119 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(137d, System.Web.UI.WebControls.UnitType.Pixel);
        
            #line default
            #line hidden
            
            #line 121 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.DropDownPanelID = "DropDownComboList1";
        
            #line default
            #line hidden
            
            #line 120 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.OnRefChanged = "ddlPeriod_SelectedIndexChanged";
        
            #line default
            #line hidden
            
            #line 122 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.EnumName = "PeriodEnum";
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Label14, the caption for ddlOccursDay, using the Account resource key
        /// Account1343.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel14()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label14 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label14";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            #line 132 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account1343"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds ddlOccursDay, which starts with the same PeriodEnum setting as ddlPeriod. Page
        /// script later replaces its items through prop("EnumItems") or setItems, depending on the
        /// period chosen. The enum therefore supplies only the list the box starts with.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Ufida.T.EAP.WebControls.RefComboBox __BuildControlddlOccursDay()
        {
            Ufida.T.EAP.WebControls.RefComboBox @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.RefComboBox();
            this.ddlOccursDay = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlOccursDay";
            #line 133 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Enabled = true;
        
            #line default
            #line hidden
            
            #line 134 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(137d, System.Web.UI.WebControls.UnitType.Pixel);
        
            #line default
            #line hidden
            
            #line 136 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.DropDownPanelID = "DropDownComboList1";
        
            #line default
            #line hidden
            
            #line 137 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.EnumName = "PeriodEnum";
        
            #line default
            #line hidden
            
            #line 135 "SM/BackUpRestore/editplan.aspx"
            // Here OnRefChanged holds inline script rather than a function name, unlike the other
            // two combo boxes. A change of day only sets isUpdate to true.
            @__ctrl.OnRefChanged = "isUpdate=true;";
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Label7, the caption of the start date and time row, using the Account resource
        /// key Account1344.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel7()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label7 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label7";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            #line 145 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account1344"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// RequiredFieldValidator4 checks rtpStartTime, not the date box. It sets no Display value,
        /// so it keeps the default static display and reserves its space even while valid.
        /// rdpStartDay's OnValueChange script passes the literal ID RequiredFieldValidator4 to
        /// SetValidator, so that ID and the script have to stay in step.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator4()
        {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator4";
            @__ctrl.ControlToValidate = "rtpStartTime";
            @__ctrl.ErrorMessage = "*";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderRequiredFieldValidator4));
            return @__ctrl;
        }
        
        /// <summary>
        /// Content for RequiredFieldValidator4: the alarm image with alt text CommonCodeIsNull.
        /// </summary>
        private void __RenderRequiredFieldValidator4(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            
            #line 150 "SM/BackUpRestore/editplan.aspx"
            __w.Write("<img src=\"../../App_Themes/Ufida/images/alarm.gif\" alt=\"");
            
            #line default
            #line hidden
            
            #line 150 "SM/BackUpRestore/editplan.aspx"
            __w.Write(Resources.Common.CommonCodeIsNull);
            
            #line default
            #line hidden
            
            #line 150 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\"/>");
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// A second required check on rtpStartTime, built in the invisible state. While Visible is
        /// false a validator neither renders nor takes part in validation, so it does nothing until
        /// server code sets Visible to true.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlrdpStartDay_RequiredFieldValidator3()
        {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.rdpStartDay_RequiredFieldValidator3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "rdpStartDay_RequiredFieldValidator3";
            @__ctrl.ControlToValidate = "rtpStartTime";
            @__ctrl.ErrorMessage = "*";
            // Because Visible is false from the start, this validator is not in the rendered page
            // at all, so client script cannot reach it by ID.
            @__ctrl.Visible = false;
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderrdpStartDay_RequiredFieldValidator3));
            return @__ctrl;
        }
        
        /// <summary>
        /// Content for rdpStartDay_RequiredFieldValidator3. Its image path is relative to a
        /// different folder than the other validators' images, and its markup ends with a line
        /// break and indentation, which become part of the validator's content.
        /// </summary>
        private void __RenderrdpStartDay_RequiredFieldValidator3(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            
            #line 155 "SM/BackUpRestore/editplan.aspx"
            __w.Write("<img src=\"../SetupAccount/images/alarm.gif\" alt=\"");
            
            #line default
            #line hidden
            
            #line 155 "SM/BackUpRestore/editplan.aspx"
            __w.Write(Resources.Common.CommonCodeIsNull);
            
            #line default
            #line hidden
            
            #line 155 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\"/>\r\n                            ");
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds rdpStartDay, a DateDropDown 137px wide. DateFormat and DisplayDateFormat are
        /// passed through the attribute accessor as plain strings, both with the pattern
        /// yyyy-MM-dd. Whether they act on the control or only appear as HTML attributes depends on
        /// how DateDropDown handles attributes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Ufida.T.EAP.WebControls.DateDropDown __BuildControlrdpStartDay()
        {
            Ufida.T.EAP.WebControls.DateDropDown @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.DateDropDown();
            this.rdpStartDay = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "rdpStartDay";
            #line 164 "SM/BackUpRestore/editplan.aspx"
            // OnValueChange is client script that runs when the date changes. It calls
            // SetValidator with the literal ID RequiredFieldValidator4 and false, then sets
            // isUpdate to true. The ID is written as a fixed string rather than read from the
            // validator's ClientID.
            @__ctrl.OnValueChange = "SetValidator(\'RequiredFieldValidator4\',false);isUpdate=true;";
        
            #line default
            #line hidden
            
            #line 165 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(137d, System.Web.UI.WebControls.UnitType.Pixel);
        
            #line default
            #line hidden
            
            #line 163 "SM/BackUpRestore/editplan.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("DateFormat", "yyyy-MM-dd");
        
            #line default
            #line hidden
            
            #line 166 "SM/BackUpRestore/editplan.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("DisplayDateFormat", "yyyy-MM-dd");
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds rtpStartTime, the start time box checked by RequiredFieldValidator4 and
        /// rdpStartDay_RequiredFieldValidator3. Its onkeypress and onkeydown handlers both return
        /// false, which cancels every key in the browser. The user cannot type into it, so its text
        /// changes only through script or server code. The OnValueChange attribute is written as a
        /// plain HTML attribute on the input.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControlrtpStartTime()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.rtpStartTime = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "rtpStartTime";
            #line 173 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.MaxLength = 5;
        
            #line default
            #line hidden
            
            #line 171 "SM/BackUpRestore/editplan.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeypress", "return false;");
        
            #line default
            #line hidden
            
            #line 172 "SM/BackUpRestore/editplan.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "return false;");
        
            #line default
            #line hidden
            
            #line 174 "SM/BackUpRestore/editplan.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("OnValueChange", "isUpdate=true;");
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Label15, the caption of the backup path row, written in the same cell as
        /// CustomValidator1. It uses the Account resource key Account1410.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel15()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label15 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label15";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            #line 185 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account1410"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// CustomValidator1 runs the client function valPath against tbBackupPath, shown
        /// dynamically. ValidateEmptyText stays false, so an empty path is not passed to valPath,
        /// and no other validator built here targets tbBackupPath.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CustomValidator __BuildControlCustomValidator1()
        {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.CustomValidator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CustomValidator1";
            @__ctrl.ClientValidationFunction = "valPath";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.ControlToValidate = "tbBackupPath";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderCustomValidator1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Content for CustomValidator1. Its alt text comes from Resources.Account.Account1357
        /// rather than from the shared Common texts the other validators use.
        /// </summary>
        private void __RenderCustomValidator1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            
            #line 192 "SM/BackUpRestore/editplan.aspx"
            __w.Write("<img src=\"../../App_Themes/Ufida/images/alarm.gif\" alt=\"");
            
            #line default
            #line hidden
            
            #line 192 "SM/BackUpRestore/editplan.aspx"
            __w.Write(Resources.Account.Account1357);
            
            #line default
            #line hidden
            
            #line 192 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\"/>");
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds tbBackupPath with up to 255 typed characters. Its onchange attribute marks the
        /// form as changed. It shares tab index 1 with tbPlanID, and HTML orders elements with
        /// equal positive tab indexes by their position in the document, so tbPlanID comes first.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltbBackupPath()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbBackupPath = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tbBackupPath";
            #line 204 "SM/BackUpRestore/editplan.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onchange", "isUpdate=true;");
        
            #line default
            #line hidden
            
            #line 201 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.MaxLength = 255;
        
            #line default
            #line hidden
            
            #line 203 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.TabIndex = ((short)(1));
        
            #line default
            #line hidden
            
            #line 202 "SM/BackUpRestore/editplan.aspx"
            // At 315px this box is wider than the 137px used by the other inputs in the form. It
            // fills a cell that spans four columns.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(315d, System.Web.UI.WebControls.UnitType.Pixel);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// bakPathHidden is a hidden input whose Value goes to the browser and comes back with each
        /// post. Client script can change it, and server code reads whatever is posted. It is
        /// Controls[22] in the form render, between tbBackupPath and BtnBrowser.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlbakPathHidden()
        {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.bakPathHidden = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "bakPathHidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BtnBrowser, styled with the btn_normal class. Its caption comes from the Account
        /// resource key Account1438. No server Click handler is attached.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlBtnBrowser()
        {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.BtnBrowser = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BtnBrowser";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "btn_normal");
            // The trailing return false cancels the button's default submit, so a click only runs
            // OpenServerPath in the browser and never posts back.
            @__ctrl.OnClientClick = "OpenServerPath();return false;";
            #line 211 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account1438"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds UploadOss, a check box whose click calls the client function CheckUploadOss.
        /// Unlike the other editable controls it does not set isUpdate directly. Its caption is a
        /// fixed string in code, so it does not follow the culture.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlUploadOss()
        {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.UploadOss = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "UploadOss";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "CheckUploadOss();");
            @__ctrl.Text = "启用云端备份";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Label10, the caption of the save-days row, written after a red asterisk span in
        /// the row with the id trSaveDays. It uses the Account resource key Account1361.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel10()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label10 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label10";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            @__ctrl.Visible = true;
            #line 228 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account1361"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// A CustomValidator attached to tbSaveDays and shown dynamically. Its content comes from
        /// the render delegate below. Being a CustomValidator with ValidateEmptyText left false, it
        /// does not evaluate empty text in tbSaveDays.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CustomValidator __BuildControlRequiredFieldValidator6()
        {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.RequiredFieldValidator6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator6";
            @__ctrl.ErrorMessage = "*";
            @__ctrl.ControlToValidate = "tbSaveDays";
            @__ctrl.Visible = true;
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderRequiredFieldValidator6));
            return @__ctrl;
        }
        
        /// <summary>
        /// Content for the tbSaveDays validator. The alt text comes from
        /// Resources.Account.Account4001, and the image path is relative to the same folder used by
        /// rdpStartDay_RequiredFieldValidator3.
        /// </summary>
        private void __RenderRequiredFieldValidator6(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            
            #line 238 "SM/BackUpRestore/editplan.aspx"
            __w.Write("<img src=\"../SetupAccount/images/alarm.gif\" alt=\"");
            
            #line default
            #line hidden
            
            #line 238 "SM/BackUpRestore/editplan.aspx"
            __w.Write(Resources.Account.Account4001);
            
            #line default
            #line hidden
            
            #line 238 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\"/>");
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds tbSaveDays, limited to three typed characters, so values from 0 to 999 can be
        /// entered. onkeypress calls OnlyNumber, onblur calls checkBluer with the element, and
        /// onchange sets isUpdate. All three are client-side only, so the server still receives
        /// whatever text is posted.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltbSaveDays()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbSaveDays = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tbSaveDays";
            #line 246 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.MaxLength = 3;
        
            #line default
            #line hidden
            
            #line 247 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.CssClass = "textbox_normal";
        
            #line default
            #line hidden
            
            #line 248 "SM/BackUpRestore/editplan.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onchange", "isUpdate=true;");
        
            #line default
            #line hidden
            
            #line 244 "SM/BackUpRestore/editplan.aspx"
            // Text 0 is the value for a first render. On postback the posted text replaces it, and
            // server code may assign something else before rendering.
            @__ctrl.Text = "0";
        
            #line default
            #line hidden
            
            #line 245 "SM/BackUpRestore/editplan.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeypress", "OnlyNumber()");
        
            #line default
            #line hidden
            
            #line 249 "SM/BackUpRestore/editplan.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onblur", "checkBluer(this)");
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds chkPlan, a check box whose click sets isUpdate to true. Its caption comes from
        /// the Account resource key Account1358.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkPlan()
        {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chkPlan = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chkPlan";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "isUpdate=true;");
            #line 256 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account1358"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Label8 in the invisible state, with the Account resource key Account1359. It
        /// renders nothing unless server code sets Visible to true.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel8()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label8 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label8";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            @__ctrl.Visible = false;
            #line 260 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account1359"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds tbOccursHours in the invisible state with Text 2. An invisible control writes no
        /// markup, so this value never reaches the browser and is not posted. Server code sees 2
        /// unless it changes the text itself.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltbOccursHours()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbOccursHours = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tbOccursHours";
            // Visible is false, so the box is left out of the page along with the validators and
            // labels that surround it.
            @__ctrl.Visible = false;
            @__ctrl.Text = "2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Label9, an invisible label with fixed text that is written after tbOccursHours
        /// when shown.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel9()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label9 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label9";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            @__ctrl.Text = "小时";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// RequiredFieldValidator5 checks tbOccursHours and is invisible like its target, so it
        /// neither renders nor validates while Visible stays false. It has no render delegate, so
        /// if made visible it would display its ErrorMessage, *.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator5()
        {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator5";
            @__ctrl.ControlToValidate = "tbOccursHours";
            @__ctrl.ErrorMessage = "*";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// RangeValidator2 accepts integers from 0 to 9999999 in tbOccursHours. The starting text 2
        /// passes, and -5 or 10000000 would fail. While Visible is false it is skipped by
        /// validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RangeValidator __BuildControlRangeValidator2()
        {
            System.Web.UI.WebControls.RangeValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RangeValidator();
            this.RangeValidator2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RangeValidator2";
            @__ctrl.ControlToValidate = "tbOccursHours";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.ErrorMessage = "*";
            @__ctrl.MaximumValue = "9999999";
            @__ctrl.MinimumValue = "0";
            @__ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Integer;
            // Starting invisible means this range check has no effect until server code makes both
            // it and tbOccursHours visible.
            @__ctrl.Visible = false;
            #line 272 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.ToolTip = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account1362"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Label6, whose Text is set before Visible is turned off. The label keeps its
        /// resource text, Account1360, even while it renders nothing.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel6()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label6";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            #line 275 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account1360"), System.Globalization.CultureInfo.CurrentCulture);
        
            #line default
            #line hidden
            
            #line 274 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Visible = false;
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Label11 with a fixed width of 93px and the Account resource key Account1363. It
        /// is written just before btnLast in the button row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel11()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label11 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label11";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(93d, System.Web.UI.WebControls.UnitType.Pixel);
            #line 278 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account1363"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds btnLast. Its click runs lastclick and then returns false, so it never posts back,
        /// and no server handler is attached. Its caption comes from the Account resource key
        /// Account1364.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnLast()
        {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnLast = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnLast";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "btn_normal");
            @__ctrl.OnClientClick = "lastclick();return false;";
            #line 282 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account1364"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds btnNext, which works the same way as btnLast with the client function NextClick.
        /// Script function names are case-sensitive, so lastclick and NextClick must match their
        /// definitions exactly.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnNext()
        {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnNext = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnNext";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "btn_normal");
            @__ctrl.OnClientClick = "NextClick();return false;";
            #line 285 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account1365"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds btnSubmit, the only control here wired to a server event. btnSubmit_Click,
        /// inherited from EditPlan, runs when a postback is caused by this button. Its caption
        /// comes from the Common resource key CommonSave.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnSubmit()
        {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnSubmit = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSubmit";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "btn_normal");
            // The click goes on to submit only when Check returns a truthy value. If Check returns
            // false, the submit stops in the browser and btnSubmit_Click does not run.
            @__ctrl.OnClientClick = "return Check()";
            #line 288 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Common", "CommonSave"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            // The handler is attached while the tree is being built, which is before postback
            // events are raised later in the same request. A handler attached later than that
            // point would miss the click.
            @__ctrl.Click += new System.EventHandler(this.btnSubmit_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds btnCancel as a plain HTML input of type button, so clicking it never submits the
        /// form. It only calls isRestore. Its label is set through Value from the Common resource
        /// key CommonExit.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputButton __BuildControlbtnCancel()
        {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.btnCancel = @__ctrl;
            @__ctrl.ID = "btnCancel";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "isRestore()");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "btn_normal");
            #line 291 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Value = System.Convert.ToString(base.GetGlobalResourceObject("Common", "CommonExit"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds lblShowMessage with no text or style set here. It renders as an empty element
        /// unless server code assigns text to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblShowMessage()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblShowMessage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblShowMessage";
            return @__ctrl;
        }
        
        /// <summary>
        /// Span created inside divGrid for the selected count. Any text it shows is set elsewhere.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlspanSelectedNum()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.spanSelectedNum = @__ctrl;
            @__ctrl.ID = "spanSelectedNum";
            return @__ctrl;
        }
        
        /// <summary>
        /// Span created inside divGrid for the total count. It is written after the slash that
        /// separates it from spanSelectedNum.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlspanTotalNum()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.spanTotalNum = @__ctrl;
            @__ctrl.ID = "spanTotalNum";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds divGrid, a 290 by 160 pixel block pulled up 30px. It holds a fixed caption
        /// followed by spanSelectedNum, a slash and spanTotalNum. For example, if the spans are
        /// given 3 and 10, the line reads 3/10. The div has no render delegate, so its children
        /// render in the order they are added here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivGrid()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            System.Web.UI.IParserAccessor @__parser;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divGrid = @__ctrl;
            @__ctrl.ID = "divGrid";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: 290px; width: 160px; margin-top: -30px");
            // With Visible false, neither the div nor the spans inside it are rendered, so client
            // script cannot find them until server code sets Visible to true.
            @__ctrl.Visible = false;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // This literal opens an inner div that the last literal closes. Both spans sit inside
            // that inner div, on the same line as the caption.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            <div style=\"margin-bottom: 10px\">请选择适用门店："));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControlspanSelectedNum();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("/"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControlspanTotalNum();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input for store IDs. Its Value travels to the browser and back with each post, so
        /// client script and server code exchange it through Value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlhidSelectdStoreIds()
        {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.hidSelectdStoreIds = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "hidSelectdStoreIds";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input for store names. It follows the same round trip as hidSelectdStoreIds and
        /// is written right after it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlhidSelectdStoreNames()
        {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.hidSelectdStoreNames = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "hidSelectdStoreNames";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input hidIsPos, the third of the hidden fields written next to divGrid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlhidIsPos()
        {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.hidIsPos = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "hidIsPos";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label16 starts a group of six red 12px notices with the texts of Account2090 to
        /// Account2095. The group is Label16, LabelAlert, Label4, Label5, Label17 and Label18,
        /// written one under another in a 494px block. Label16 has no extra margin, while the other
        /// five get a 20px left margin through a Style attribute.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel16()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label16 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label16";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            @__ctrl.Visible = true;
            #line 360 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account2090"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// LabelAlert uses the Account resource key Account2091. Like the labels after it, its
        /// margin comes from an attribute rather than from a style property.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabelAlert()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LabelAlert = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LabelAlert";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "margin-left: 20px;");
            @__ctrl.Visible = true;
            #line 362 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account2091"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel4()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label4";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "margin-left: 20px;");
            @__ctrl.Visible = true;
            #line 364 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account2092"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel5()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label5";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "margin-left: 20px;");
            @__ctrl.Visible = true;
            #line 365 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account2093"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel17()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label17 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label17";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "margin-left: 20px;");
            @__ctrl.Visible = true;
            #line 366 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account2094"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel18()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label18 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label18";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12d, System.Web.UI.WebControls.UnitType.Pixel));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "margin-left: 20px;");
            @__ctrl.Visible = true;
            #line 367 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Account", "Account2095"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Label12, written near the end of the form after the notice block.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel12()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label12 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label12";
            // With view state turned off, text set during one request is not restored on the next
            // postback. Whatever server code writes here appears only in that one response.
            @__ctrl.EnableViewState = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the RefStyleSheet user control with new rather than LoadControl, and stores it
        /// in RefStyleSheet1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private commonpage_refstylesheet_ascx __BuildControlRefStyleSheet1()
        {
            commonpage_refstylesheet_ascx @__ctrl;
            @__ctrl = new commonpage_refstylesheet_ascx();
            this.RefStyleSheet1 = @__ctrl;
            // InitializeAsUserControl ties the instance to this page and initializes it as a user
            // control. It runs before the ID is set and before the control is added to the form.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "RefStyleSheet1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds DropDownComboList1, the shared drop-down panel named by DropDownPanelID on all
        /// three RefComboBoxes. ShowAddButton is turned off. It is the last child of the form, so
        /// its markup is written just before the form closes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Ufida.T.EAP.WebControls.DropDownComboList __BuildControlDropDownComboList1()
        {
            Ufida.T.EAP.WebControls.DropDownComboList @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.DropDownComboList();
            this.DropDownComboList1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownComboList1";
            #line 381 "SM/BackUpRestore/editplan.aspx"
            @__ctrl.ShowAddButton = false;
        
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds form1 and its 54 child controls, calling each builder once in a fixed order and
        /// adding the result with AddParsedSubObject. The form gets a render delegate, so only
        /// controls are added here, and __Renderform1 writes all the static markup and reaches each
        /// child by position. The first child added is Controls[0], so the 28th builder,
        /// tbSaveDays, is Controls[27]. Inserting, removing or reordering a call shifts every later
        /// index.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1()
        {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            System.Web.UI.IParserAccessor @__parser;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onsubmit", "return CustomValidate()");
            System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControlLabel1();
            // The parser accessor is taken once and reused for all 54 additions. Each child's
            // position is fixed by the order of these calls.
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            System.Web.UI.WebControls.TextBox __ctrl2;
            __ctrl2 = this.__BuildControltbPlanID();
            @__parser.AddParsedSubObject(__ctrl2);
            System.Web.UI.WebControls.CustomValidator __ctrl3;
            __ctrl3 = this.__BuildControlCustomValidator2();
            @__parser.AddParsedSubObject(__ctrl3);
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl4;
            __ctrl4 = this.__BuildControlRequiredFieldValidator1();
            @__parser.AddParsedSubObject(__ctrl4);
            System.Web.UI.WebControls.RangeValidator __ctrl5;
            __ctrl5 = this.__BuildControlRangeValidator1();
            @__parser.AddParsedSubObject(__ctrl5);
            System.Web.UI.WebControls.Label __ctrl6;
            __ctrl6 = this.__BuildControlLabel2();
            @__parser.AddParsedSubObject(__ctrl6);
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl7;
            __ctrl7 = this.__BuildControlRequiredFieldValidator2();
            @__parser.AddParsedSubObject(__ctrl7);
            System.Web.UI.WebControls.TextBox __ctrl8;
            __ctrl8 = this.__BuildControltbPlanName();
            @__parser.AddParsedSubObject(__ctrl8);
            System.Web.UI.WebControls.Label __ctrl9;
            __ctrl9 = this.__BuildControlLabel3();
            @__parser.AddParsedSubObject(__ctrl9);
            Ufida.T.EAP.WebControls.RefComboBox __ctrl10;
            __ctrl10 = this.__BuildControlddlscheduleType();
            @__parser.AddParsedSubObject(__ctrl10);
            System.Web.UI.WebControls.Label __ctrl11;
            __ctrl11 = this.__BuildControlLabel13();
            @__parser.AddParsedSubObject(__ctrl11);
            Ufida.T.EAP.WebControls.RefComboBox __ctrl12;
            __ctrl12 = this.__BuildControlddlPeriod();
            @__parser.AddParsedSubObject(__ctrl12);
            System.Web.UI.WebControls.Label __ctrl13;
            __ctrl13 = this.__BuildControlLabel14();
            @__parser.AddParsedSubObject(__ctrl13);
            Ufida.T.EAP.WebControls.RefComboBox __ctrl14;
            __ctrl14 = this.__BuildControlddlOccursDay();
            @__parser.AddParsedSubObject(__ctrl14);
            System.Web.UI.WebControls.Label __ctrl15;
            __ctrl15 = this.__BuildControlLabel7();
            @__parser.AddParsedSubObject(__ctrl15);
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl16;
            __ctrl16 = this.__BuildControlRequiredFieldValidator4();
            @__parser.AddParsedSubObject(__ctrl16);
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl17;
            __ctrl17 = this.__BuildControlrdpStartDay_RequiredFieldValidator3();
            @__parser.AddParsedSubObject(__ctrl17);
            Ufida.T.EAP.WebControls.DateDropDown __ctrl18;
            __ctrl18 = this.__BuildControlrdpStartDay();
            @__parser.AddParsedSubObject(__ctrl18);
            System.Web.UI.WebControls.TextBox __ctrl19;
            __ctrl19 = this.__BuildControlrtpStartTime();
            @__parser.AddParsedSubObject(__ctrl19);
            System.Web.UI.WebControls.Label __ctrl20;
            __ctrl20 = this.__BuildControlLabel15();
            @__parser.AddParsedSubObject(__ctrl20);
            System.Web.UI.WebControls.CustomValidator __ctrl21;
            __ctrl21 = this.__BuildControlCustomValidator1();
            @__parser.AddParsedSubObject(__ctrl21);
            System.Web.UI.WebControls.TextBox __ctrl22;
            __ctrl22 = this.__BuildControltbBackupPath();
            @__parser.AddParsedSubObject(__ctrl22);
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl23;
            __ctrl23 = this.__BuildControlbakPathHidden();
            @__parser.AddParsedSubObject(__ctrl23);
            System.Web.UI.WebControls.Button __ctrl24;
            __ctrl24 = this.__BuildControlBtnBrowser();
            @__parser.AddParsedSubObject(__ctrl24);
            System.Web.UI.WebControls.CheckBox __ctrl25;
            __ctrl25 = this.__BuildControlUploadOss();
            @__parser.AddParsedSubObject(__ctrl25);
            System.Web.UI.WebControls.Label __ctrl26;
            __ctrl26 = this.__BuildControlLabel10();
            @__parser.AddParsedSubObject(__ctrl26);
            System.Web.UI.WebControls.CustomValidator __ctrl27;
            __ctrl27 = this.__BuildControlRequiredFieldValidator6();
            @__parser.AddParsedSubObject(__ctrl27);
            System.Web.UI.WebControls.TextBox __ctrl28;
            __ctrl28 = this.__BuildControltbSaveDays();
            @__parser.AddParsedSubObject(__ctrl28);
            System.Web.UI.WebControls.CheckBox __ctrl29;
            __ctrl29 = this.__BuildControlchkPlan();
            @__parser.AddParsedSubObject(__ctrl29);
            System.Web.UI.WebControls.Label __ctrl30;
            __ctrl30 = this.__BuildControlLabel8();
            @__parser.AddParsedSubObject(__ctrl30);
            System.Web.UI.WebControls.TextBox __ctrl31;
            __ctrl31 = this.__BuildControltbOccursHours();
            @__parser.AddParsedSubObject(__ctrl31);
            System.Web.UI.WebControls.Label __ctrl32;
            __ctrl32 = this.__BuildControlLabel9();
            @__parser.AddParsedSubObject(__ctrl32);
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl33;
            __ctrl33 = this.__BuildControlRequiredFieldValidator5();
            @__parser.AddParsedSubObject(__ctrl33);
            System.Web.UI.WebControls.RangeValidator __ctrl34;
            __ctrl34 = this.__BuildControlRangeValidator2();
            @__parser.AddParsedSubObject(__ctrl34);
            System.Web.UI.WebControls.Label __ctrl35;
            __ctrl35 = this.__BuildControlLabel6();
            @__parser.AddParsedSubObject(__ctrl35);
            System.Web.UI.WebControls.Label __ctrl36;
            __ctrl36 = this.__BuildControlLabel11();
            @__parser.AddParsedSubObject(__ctrl36);
            System.Web.UI.WebControls.Button __ctrl37;
            __ctrl37 = this.__BuildControlbtnLast();
            @__parser.AddParsedSubObject(__ctrl37);
            System.Web.UI.WebControls.Button __ctrl38;
            __ctrl38 = this.__BuildControlbtnNext();
            @__parser.AddParsedSubObject(__ctrl38);
            System.Web.UI.WebControls.Button __ctrl39;
            __ctrl39 = this.__BuildControlbtnSubmit();
            @__parser.AddParsedSubObject(__ctrl39);
            System.Web.UI.HtmlControls.HtmlInputButton __ctrl40;
            __ctrl40 = this.__BuildControlbtnCancel();
            @__parser.AddParsedSubObject(__ctrl40);
            System.Web.UI.WebControls.Label __ctrl41;
            __ctrl41 = this.__BuildControllblShowMessage();
            @__parser.AddParsedSubObject(__ctrl41);
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl42;
            __ctrl42 = this.__BuildControldivGrid();
            @__parser.AddParsedSubObject(__ctrl42);
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl43;
            __ctrl43 = this.__BuildControlhidSelectdStoreIds();
            @__parser.AddParsedSubObject(__ctrl43);
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl44;
            __ctrl44 = this.__BuildControlhidSelectdStoreNames();
            @__parser.AddParsedSubObject(__ctrl44);
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl45;
            __ctrl45 = this.__BuildControlhidIsPos();
            @__parser.AddParsedSubObject(__ctrl45);
            System.Web.UI.WebControls.Label __ctrl46;
            __ctrl46 = this.__BuildControlLabel16();
            @__parser.AddParsedSubObject(__ctrl46);
            System.Web.UI.WebControls.Label __ctrl47;
            __ctrl47 = this.__BuildControlLabelAlert();
            @__parser.AddParsedSubObject(__ctrl47);
            System.Web.UI.WebControls.Label __ctrl48;
            __ctrl48 = this.__BuildControlLabel4();
            @__parser.AddParsedSubObject(__ctrl48);
            System.Web.UI.WebControls.Label __ctrl49;
            __ctrl49 = this.__BuildControlLabel5();
            @__parser.AddParsedSubObject(__ctrl49);
            System.Web.UI.WebControls.Label __ctrl50;
            __ctrl50 = this.__BuildControlLabel17();
            @__parser.AddParsedSubObject(__ctrl50);
            System.Web.UI.WebControls.Label __ctrl51;
            __ctrl51 = this.__BuildControlLabel18();
            @__parser.AddParsedSubObject(__ctrl51);
            System.Web.UI.WebControls.Label __ctrl52;
            __ctrl52 = this.__BuildControlLabel12();
            @__parser.AddParsedSubObject(__ctrl52);
            commonpage_refstylesheet_ascx __ctrl53;
            __ctrl53 = this.__BuildControlRefStyleSheet1();
            @__parser.AddParsedSubObject(__ctrl53);
            Ufida.T.EAP.WebControls.DropDownComboList __ctrl54;
            __ctrl54 = this.__BuildControlDropDownComboList1();
            @__parser.AddParsedSubObject(__ctrl54);
            // The render delegate replaces the form's default child rendering with __Renderform1.
            // The form still writes its own opening and closing tags around whatever that method
            // writes.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderform1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the inside of form1: static fragments from the string resource, inline literal
        /// text, and each child rendered by index into parameterContainer.Controls, which is the
        /// form's child list. The resource slices here are contiguous: 264 to 544, 545 to 817, 818
        /// to 1239, 1240 to 1538 and 1539 to 1995. Each offset is the previous offset plus its
        /// size, for example 264 + 281 = 545.
        /// </summary>
        private void __Renderform1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            
            #line 279 "SM/BackUpRestore/editplan.aspx"
            // The last argument tells the writer the slice is ASCII-only. Every slice in this
            // method passes true, while the page-level slices in __Render__control1 pass false.
            this.WriteUTF8ResourceString(__w, 264, 281, true);
            
            #line default
            #line hidden
            
            #line 280 "SM/BackUpRestore/editplan.aspx"
            // Controls[0] is Label1, the plan number caption, written inside the first cell.
            parameterContainer.Controls[0].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 280 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        </td>\r\n                        <td>\r\n                            ");
            
            #line default
            #line hidden
            
            #line 282 "SM/BackUpRestore/editplan.aspx"
            // Controls[1] to [4] are tbPlanID and its three validators, written back to back. Each
            // validator's image therefore appears directly after the box when it shows.
            parameterContainer.Controls[1].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 282 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[2].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 282 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[3].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 282 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[4].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 283 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 545, 273, true);
            
            #line default
            #line hidden
            
            #line 284 "SM/BackUpRestore/editplan.aspx"
            // Controls[5] is Label2 and [6] is RequiredFieldValidator2, both in the caption cell.
            // tbPlanName, Controls[7], comes after them in the next cell.
            parameterContainer.Controls[5].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 284 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[6].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 284 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        </td>\r\n                        <td>\r\n                            ");
            
            #line default
            #line hidden
            
            #line 286 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[7].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 286 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        </td>\r\n                        <td></td>\r\n                    </tr>\r\n                    <tr height=\"30\">\r\n                        <td align=\"right\" style=\"padding-right: 5px\">\r\n                            ");
            
            #line default
            #line hidden
            
            #line 289 "SM/BackUpRestore/editplan.aspx"
            // Controls[8] to [13] make up the schedule rows: Label3 with ddlscheduleType, Label13
            // with ddlPeriod after a 30px spacer cell, then on the next row Label14 with
            // ddlOccursDay.
            parameterContainer.Controls[8].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 289 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        </td>\r\n                        <td>\r\n                            ");
            
            #line default
            #line hidden
            
            #line 291 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[9].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 291 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        </td>\r\n                        <td style=\"width: 30px;\">\r\n                            <span></span>\r\n                        </td>\r\n                        <td style=\"padding-right: 5px\">\r\n                            ");
            
            #line default
            #line hidden
            
            #line 295 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[10].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 295 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        </td>\r\n                        <td>\r\n                            ");
            
            #line default
            #line hidden
            
            #line 297 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[11].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 297 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        </td>\r\n                        <td></td>\r\n                    </tr>\r\n                    <tr height=\"30\">\r\n                        <td align=\"right\" style=\"padding-right: 5px\">\r\n                            ");
            
            #line default
            #line hidden
            
            #line 301 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[12].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 301 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        </td>\r\n                        <td style=\"vertical-align: top; padding-top: 3px\">\r\n                            ");
            
            #line default
            #line hidden
            
            #line 303 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[13].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 303 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        </td>\r\n                        <td style=\"width: 30px\"></td>\r\n                        <td style=\"padding-right: 5px\">\r\n                            ");
            
            #line default
            #line hidden
            
            #line 306 "SM/BackUpRestore/editplan.aspx"
            // Controls[14] Label7, [15] RequiredFieldValidator4 and [16]
            // rdpStartDay_RequiredFieldValidator3 share the caption cell. The date and time
            // inputs, [17] and [18], share the next cell, which has no padding.
            parameterContainer.Controls[14].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 306 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            ");
            
            #line default
            #line hidden
            
            #line 307 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[15].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 307 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            ");
            
            #line default
            #line hidden
            
            #line 308 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[16].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 308 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        </td>\r\n                        <td valign=\"top\" style=\"padding: 0\">\r\n                            ");
            
            #line default
            #line hidden
            
            #line 310 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[17].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 310 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            ");
            
            #line default
            #line hidden
            
            #line 311 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[18].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 311 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        </td>\r\n                        <td></td>\r\n                    </tr>\r\n                    <tr height=\"30\">\r\n                        <td align=\"right\" style=\"padding-right: 5px\">\r\n                            ");
            
            #line default
            #line hidden
            
            #line 314 "SM/BackUpRestore/editplan.aspx"
            // Controls[19] Label15 and [20] CustomValidator1 form the path caption. Controls[21]
            // to [24], which are the path box, its hidden field, the browse button and the upload
            // check box, share one cell that spans four columns.
            parameterContainer.Controls[19].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 314 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[20].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 314 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        </td>\r\n                        <td colspan=\"4\">\r\n                            ");
            
            #line default
            #line hidden
            
            #line 316 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[21].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 316 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            ");
            
            #line default
            #line hidden
            
            #line 317 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[22].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 317 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            ");
            
            #line default
            #line hidden
            
            #line 318 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[23].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 318 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            ");
            
            #line default
            #line hidden
            
            #line 319 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[24].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 319 "SM/BackUpRestore/editplan.aspx"
            // The save-days row gets the id trSaveDays, which gives client script a handle on the
            // whole row. A bishu span with an asterisk is written before Label10.
            __w.Write("\r\n                        </td>\r\n                        <td></td>\r\n                    </tr>\r\n                    <tr id=\"trSaveDays\" height=\"30\">\r\n                        <td>\r\n                            <span class=\"bishu\">*</span>");
            
            #line default
            #line hidden
            
            #line 323 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[25].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 323 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            ");
            
            #line default
            #line hidden
            
            #line 324 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[26].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 324 "SM/BackUpRestore/editplan.aspx"
            __w.Write("</nobr>\r\n                        </td>\r\n                        <td colspan=\"4\">\r\n                            <nobr>");
            
            #line default
            #line hidden
            
            #line 326 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[27].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 326 "SM/BackUpRestore/editplan.aspx"
            __w.Write("<font color=\"red\" style=\"font-size:12px;margin-left:2px;\" >");
            
            #line default
            #line hidden
            
            #line 326 "SM/BackUpRestore/editplan.aspx"
             // When the inherited isPos flag is true, an empty string is written and the red font
             // element stays empty. Otherwise the BackUpNotice resource text appears right after
             // tbSaveDays.
             __w.Write(isPos ? "" : Resources.Account.BackUpNotice); 
            
            #line default
            #line hidden
            
            #line 326 "SM/BackUpRestore/editplan.aspx"
            __w.Write("</font>\r\n                        </td>\r\n                        <td></td>\r\n                    </tr>\r\n                    <tr height=\"30\">\r\n                        <td align=\"left\">\r\n                            ");
            
            #line default
            #line hidden
            
            #line 330 "SM/BackUpRestore/editplan.aspx"
            // Controls[28] chkPlan is followed by a resource slice and then Controls[29] Label8,
            // which writes nothing while it is invisible.
            parameterContainer.Controls[28].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 330 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 818, 422, true);
            
            #line default
            #line hidden
            
            #line 330 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[29].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 330 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        </td>\r\n                        <td>\r\n                            ");
            
            #line default
            #line hidden
            
            #line 332 "SM/BackUpRestore/editplan.aspx"
            // Controls[30] to [34] all start invisible, so with the settings made by the builders
            // only their surrounding cells are written. Controls[35], Label11, is visible and
            // comes after the next resource slice.
            parameterContainer.Controls[30].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 332 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            ");
            
            #line default
            #line hidden
            
            #line 333 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[31].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 333 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        </td>\r\n                        <td>\r\n                            ");
            
            #line default
            #line hidden
            
            #line 335 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[32].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 335 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            ");
            
            #line default
            #line hidden
            
            #line 336 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[33].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 336 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        </td>\r\n                        <td style=\"padding-right: 5px\">\r\n                            ");
            
            #line default
            #line hidden
            
            #line 338 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[34].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 338 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 1240, 299, true);
            
            #line default
            #line hidden
            
            #line 340 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[35].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 340 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 1539, 457, true);
            
            #line default
            #line hidden
            
            #line 341 "SM/BackUpRestore/editplan.aspx"
            // Controls[36] btnLast completes the cell opened by the preceding slice. Controls[37]
            // btnNext, [38] btnSubmit and [39] btnCancel each get a 68px borderless cell.
            parameterContainer.Controls[36].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 341 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            </td>\r\n                            <td style=\"width: 68px; border: 0;\">\r\n                                ");
            
            #line default
            #line hidden
            
            #line 343 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[37].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 343 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            </td>\r\n                            <td style=\"width: 68px; border: 0;\">\r\n                                ");
            
            #line default
            #line hidden
            
            #line 345 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[38].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 345 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            </td>\r\n                            <td style=\"width: 68px; border: 0;\">\r\n                                ");
            
            #line default
            #line hidden
            
            #line 347 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[39].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 347 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            </td>\r\n                        </tr>\r\n                    </table>\r\n                </div>\r\n                ");
            
            #line default
            #line hidden
            
            #line 352 "SM/BackUpRestore/editplan.aspx"
            // Controls[40] lblShowMessage is written after the table and its div have closed,
            // outside the bordered layout.
            parameterContainer.Controls[40].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 352 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n            </div>\r\n            <table>\r\n                <tr>\r\n                    <td>\r\n                        ");
            
            #line default
            #line hidden
            
            #line 357 "SM/BackUpRestore/editplan.aspx"
            // Controls[41] divGrid and the hidden inputs [42] to [44] share the left cell of a new
            // table. The right cell holds the block of notices.
            parameterContainer.Controls[41].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 357 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        ");
            
            #line default
            #line hidden
            
            #line 358 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[42].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 358 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        ");
            
            #line default
            #line hidden
            
            #line 359 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[43].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 359 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                        ");
            
            #line default
            #line hidden
            
            #line 360 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[44].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 360 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                    </td>\r\n                    <td>\r\n                        <div style=\"width: 494px; height: auto; position: relative; margin-top: 10px; margin-left: 10px; text-align: left;\">\r\n                            ");
            
            #line default
            #line hidden
            
            #line 363 "SM/BackUpRestore/editplan.aspx"
            // Controls[45] to [50] are Label16, LabelAlert, Label4, Label5, Label17 and Label18.
            // Two line breaks follow each of the first three and one follows each of the rest.
            parameterContainer.Controls[45].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 363 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            <br />\r\n                            <br />\r\n                            ");
            
            #line default
            #line hidden
            
            #line 365 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[46].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 365 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            <br />\r\n                            <br />\r\n                            ");
            
            #line default
            #line hidden
            
            #line 367 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[47].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 367 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            <br />\r\n                            <br />\r\n                            ");
            
            #line default
            #line hidden
            
            #line 369 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[48].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 369 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            <br />\r\n                            ");
            
            #line default
            #line hidden
            
            #line 371 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[49].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 371 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            <br />\r\n                            ");
            
            #line default
            #line hidden
            
            #line 373 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[50].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 373 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n                            <br />\r\n                        </div>\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n\r\n            ");
            
            #line default
            #line hidden
            
            #line 378 "SM/BackUpRestore/editplan.aspx"
            // Controls[51] Label12 and [52] RefStyleSheet1 come next. After the closing div, [53]
            // DropDownComboList1 is the last child written inside the form.
            parameterContainer.Controls[51].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 378 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n            ");
            
            #line default
            #line hidden
            
            #line 380 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[52].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 380 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n        </div>\r\n        ");
            
            #line default
            #line hidden
            
            #line 382 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[53].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 382 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\r\n    ");
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Fills in the page itself. It sets the theme and turns off event validation, runs
        /// InitializeCulture, builds the head and then the form as the page's two children, and
        /// installs __Render__control1 as the page renderer. Head1 therefore becomes Controls[0]
        /// and form1 Controls[1] of the page, which are the indices __Render__control1 uses.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(ASP.sm_backuprestore_editplan_aspx __ctrl)
        {
            // Theme can only be assigned at or before PreInit. Assigning it here, while
            // FrameworkInitialize builds the tree, is earlier than that point.
            @__ctrl.Theme = "Ufida";
            #line 420 "SM/BackUpRestore/editplan.aspx"
            // With event validation off, the page does not compare posted values and event
            // arguments with the ones it rendered. Values introduced by client script are not
            // rejected on that basis.
            @__ctrl.EnableEventValidation = false;
        
            #line default
            #line hidden
            #line 1 "SM/BackUpRestore/editplan.aspx"
            // InitializeCulture runs before any builder fetches a resource. Whatever culture it
            // sets is therefore the one GetGlobalResourceObject uses for every caption read during
            // building.
            this.InitializeCulture();
            System.Web.UI.HtmlControls.HtmlHead __ctrl1;
            __ctrl1 = this.__BuildControlHead1();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            System.Web.UI.HtmlControls.HtmlForm __ctrl2;
            __ctrl2 = this.__BuildControlform1();
            @__parser.AddParsedSubObject(__ctrl2);
            // The page renders only what this delegate writes. The head and the form appear
            // exactly where it calls them, and nothing of the page is written outside it.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// Writes the whole document in order: the doctype and opening html tag, the head
        /// (Controls[0]), a large block of static markup and script, the form (Controls[1]), and
        /// then more script. That script is interleaved with values known only at request time:
        /// control ClientIDs, the inherited cAcc_Num and ThemeName values, and resource texts. Its
        /// slices continue from 1996, where the form's last slice ended, up to 41246 + 1966 =
        /// 43212, and all pass false for the ASCII flag.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            
            #line 39 "SM/BackUpRestore/editplan.aspx"
            // The doctype and opening html tag are the first text of the response body, and the
            // head follows immediately.
            __w.Write("\r\n<!DOCTYPE html>\r\n<html>\r\n");
            
            #line default
            #line hidden
            
            #line 41 "SM/BackUpRestore/editplan.aspx"
            parameterContainer.Controls[0].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 42 "SM/BackUpRestore/editplan.aspx"
            // This slice covers 2102 bytes starting at 1996, which is exactly where
            // __Renderform1's last slice ended (1539 + 457 = 1996).
            this.WriteUTF8ResourceString(__w, 1996, 2102, false);
            
            #line default
            #line hidden
            
            #line 67 "SM/BackUpRestore/editplan.aspx"
            // The text ResourceHelper returns for Account1056 is written here between two slices.
            // The same key is written twice more further down, inside script string literals, so
            // three places in this method depend on that single resource text.
            __w.Write(global::ResourceHelper.GetResourceValue("Account", "Account1056"));
            
            #line default
            #line hidden
            
            #line 68 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 4098, 4018, false);
            
            #line default
            #line hidden
            
            #line 100 "SM/BackUpRestore/editplan.aspx"
            // The form is written after 8116 bytes of resource markup. Everything written later,
            // including the script that uses control IDs, comes after the form in the document.
            parameterContainer.Controls[1].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 101 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 8116, 2669, false);
            
            #line default
            #line hidden
            
            #line 108 "SM/BackUpRestore/editplan.aspx"
            // ClientIDs are written into the script so it can address the server controls. For
            // controls placed directly in the form, as all of these are, the ClientID is the same
            // as the server ID, so renaming a control changes the name the script uses.
            __w.Write(((System.Web.UI.Control)(this.rdpStartDay)).ClientID);
            
            #line default
            #line hidden
            
            #line 109 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 10785, 2483, false);
            
            #line default
            #line hidden
            
            #line 111 "SM/BackUpRestore/editplan.aspx"
            // The ClientID of ddlscheduleType is followed by .prop("Text"). The script treats the
            // written ID as the name of a client object and reads its displayed text, then
            // compares that text with UIPGetResouce for Account1056.
            __w.Write(((System.Web.UI.Control)(this.ddlscheduleType)).ClientID);
            
            #line default
            #line hidden
            
            #line 111 "SM/BackUpRestore/editplan.aspx"
            __w.Write(".prop(\"Text\");\r\n        if (ddlType == UIPGetResouce(\"Account\", \"Account1056\"))//\"一次性\")\r\n        {\r\n            var sDay = document.getElementById('rdpStartDay');//");
            
            #line default
            #line hidden
            
            #line 114 "SM/BackUpRestore/editplan.aspx"
            __w.Write(((System.Web.UI.Control)(this.rdpStartDay)).ClientID);
            
            #line default
            #line hidden
            
            #line 112 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 13268, 7789, false);
            
            #line default
            #line hidden
            
            #line 115 "SM/BackUpRestore/editplan.aspx"
            // This sequence reads ddlPeriod, ddlscheduleType and ddlOccursDay through
            // prop("Value"). The same three reads appear again further down, where the last one is
            // assigned to occursDays instead of occursDay.
            __w.Write(((System.Web.UI.Control)(this.ddlPeriod)).ClientID);
            
            #line default
            #line hidden
            
            #line 115 "SM/BackUpRestore/editplan.aspx"
            __w.Write(".prop(\"Value\");//document.getElementById('ddlPeriod').value;//ddlPeriod周期类型\r\n        var scheduleType = ");
            
            #line default
            #line hidden
            
            #line 116 "SM/BackUpRestore/editplan.aspx"
            __w.Write(((System.Web.UI.Control)(this.ddlscheduleType)).ClientID);
            
            #line default
            #line hidden
            
            #line 116 "SM/BackUpRestore/editplan.aspx"
            __w.Write(".prop(\"Value\");//document.getElementById('ddlscheduleType').value;//计划类型\r\n        var occursDay = ");
            
            #line default
            #line hidden
            
            #line 117 "SM/BackUpRestore/editplan.aspx"
            __w.Write(((System.Web.UI.Control)(this.ddlOccursDay)).ClientID);
            
            #line default
            #line hidden
            
            #line 118 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 21057, 2097, false);
            
            #line default
            #line hidden
            
            #line 147 "SM/BackUpRestore/editplan.aspx"
            // cAcc_Num, inherited from EditPlan, is written directly into the script at this
            // point. It is written again in the same way after the second block of reads.
            __w.Write(cAcc_Num);
            
            #line default
            #line hidden
            
            #line 148 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 23154, 444, false);
            
            #line default
            #line hidden
            
            #line 150 "SM/BackUpRestore/editplan.aspx"
            __w.Write(((System.Web.UI.Control)(this.ddlPeriod)).ClientID);
            
            #line default
            #line hidden
            
            #line 150 "SM/BackUpRestore/editplan.aspx"
            __w.Write(".prop(\"Value\");//document.getElementById('ddlPeriod').value;//ddlPeriod周期类型\r\n        var scheduleType = ");
            
            #line default
            #line hidden
            
            #line 151 "SM/BackUpRestore/editplan.aspx"
            __w.Write(((System.Web.UI.Control)(this.ddlscheduleType)).ClientID);
            
            #line default
            #line hidden
            
            #line 151 "SM/BackUpRestore/editplan.aspx"
            __w.Write(".prop(\"Value\");//document.getElementById('ddlscheduleType').value;//计划类型\r\n        var occursDays = ");
            
            #line default
            #line hidden
            
            #line 152 "SM/BackUpRestore/editplan.aspx"
            __w.Write(((System.Web.UI.Control)(this.ddlOccursDay)).ClientID);
            
            #line default
            #line hidden
            
            #line 153 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 23598, 2077, false);
            
            #line default
            #line hidden
            
            #line 182 "SM/BackUpRestore/editplan.aspx"
            __w.Write(cAcc_Num);
            
            #line default
            #line hidden
            
            #line 183 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 25675, 474, false);
            
            #line default
            #line hidden
            
            #line 187 "SM/BackUpRestore/editplan.aspx"
            // The inherited ThemeName value completes an image path of the form ../../App_Themes/,
            // then the theme name, then /images/alarm.gif, inside a script string. It is written
            // again just after, within the following script comment.
            __w.Write(base.ThemeName);
            
            #line default
            #line hidden
            
            #line 187 "SM/BackUpRestore/editplan.aspx"
            __w.Write("/images/alarm.gif\" alt=\"' + msg + '\" />';//\t\"<IMG alt=字段不允许为空 src=\\\"../../App_Themes/Ufida/images/alarm.gif\\\">\"\t\r\n\r\n            //validator.text = '<img src=\"../../App_Themes/");
            
            #line default
            #line hidden
            
            #line 189 "SM/BackUpRestore/editplan.aspx"
            __w.Write(base.ThemeName);
            
            #line default
            #line hidden
            
            #line 188 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 26149, 13205, false);
            
            #line default
            #line hidden
            
            #line 214 "SM/BackUpRestore/editplan.aspx"
            // The Account1056 text is written inside quotes, and the next fragment compares
            // ddlscheduleType's value with the same text. The browser-side schedule-type check
            // therefore compares against resource wording rather than a code.
            __w.Write(global::ResourceHelper.GetResourceValue("Account", "Account1056"));
            
            #line default
            #line hidden
            
            #line 215 "SM/BackUpRestore/editplan.aspx"
            __w.Write("'));//\"一次性\");\r\n        if (ddlscheduleType.prop(\"Value\") == '");
            
            #line default
            #line hidden
            
            #line 217 "SM/BackUpRestore/editplan.aspx"
            __w.Write(global::ResourceHelper.GetResourceValue("Account", "Account1056"));
            
            #line default
            #line hidden
            
            #line 218 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 39354, 314, false);
            
            #line default
            #line hidden
            
            #line 239 "SM/BackUpRestore/editplan.aspx"
            __w.Write(global::ResourceHelper.GetResourceValue("Account", "Account1058"));
            
            #line default
            #line hidden
            
            #line 240 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 39668, 429, false);
            
            #line default
            #line hidden
            
            #line 241 "SM/BackUpRestore/editplan.aspx"
            // When planPeriod equals the Account1058 text, the branch that follows sets
            // ddlOccursDay's EnumItems to a single entry whose Name and ID are both "1".
            __w.Write(global::ResourceHelper.GetResourceValue("Account", "Account1058"));
            
            #line default
            #line hidden
            
            #line 242 "SM/BackUpRestore/editplan.aspx"
            __w.Write("')//\"每天\":\r\n        {\r\n            var enumitems = [];\r\n            enumitems.push({ Name: \"1\", ID: \"1\" });\r\n            ddlOccursDay.prop(\"EnumItems\", enumitems);\r\n\r\n            //Label4.Text = \"每天\";\r\n        }\r\n        else if (planPeriod == '");
            
            #line default
            #line hidden
            
            #line 249 "SM/BackUpRestore/editplan.aspx"
            // The Account1059 text opens the next period branch. That branch builds a list of
            // named entries, where the names for cases 2 through 7 are the texts of Account1371 to
            // Account1376 written below. It then calls setItems on ddlOccursDay and sets the
            // displayed text to the Account1366 text.
            __w.Write(global::ResourceHelper.GetResourceValue("Account", "Account1059"));
            
            #line default
            #line hidden
            
            #line 250 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 40097, 396, false);
            
            #line default
            #line hidden
            
            #line 257 "SM/BackUpRestore/editplan.aspx"
            // The Account1366 text names the item of the case that comes before case 2. It is
            // written again as the displayed text after setItems, so the default selection shows
            // the same wording as that item.
            __w.Write(global::ResourceHelper.GetResourceValue("Account", "Account1366"));
            
            #line default
            #line hidden
            
            #line 258 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\';\r\n                            break;\r\n                        }\r\n                    case 2:\r\n                        {\r\n                            lstItem.Name =\'");
            
            #line default
            #line hidden
            
            #line 262 "SM/BackUpRestore/editplan.aspx"
            __w.Write(global::ResourceHelper.GetResourceValue("Account", "Account1371"));
            
            #line default
            #line hidden
            
            #line 263 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\';\r\n                            break;\r\n                        }\r\n                    case 3:\r\n                        {\r\n                            lstItem.Name =\'");
            
            #line default
            #line hidden
            
            #line 267 "SM/BackUpRestore/editplan.aspx"
            __w.Write(global::ResourceHelper.GetResourceValue("Account", "Account1372"));
            
            #line default
            #line hidden
            
            #line 268 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\';\r\n                            break;\r\n                        }\r\n                    case 4:\r\n                        {\r\n                            lstItem.Name =\'");
            
            #line default
            #line hidden
            
            #line 272 "SM/BackUpRestore/editplan.aspx"
            __w.Write(global::ResourceHelper.GetResourceValue("Account", "Account1373"));
            
            #line default
            #line hidden
            
            #line 273 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\';\r\n                            break;\r\n                        }\r\n                    case 5:\r\n                        {\r\n                            lstItem.Name =\'");
            
            #line default
            #line hidden
            
            #line 277 "SM/BackUpRestore/editplan.aspx"
            __w.Write(global::ResourceHelper.GetResourceValue("Account", "Account1374"));
            
            #line default
            #line hidden
            
            #line 278 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\';\r\n                            break;\r\n                        }\r\n                    case 6:\r\n                        {\r\n                            lstItem.Name =\'");
            
            #line default
            #line hidden
            
            #line 282 "SM/BackUpRestore/editplan.aspx"
            __w.Write(global::ResourceHelper.GetResourceValue("Account", "Account1375"));
            
            #line default
            #line hidden
            
            #line 283 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\';\r\n                            break;\r\n                        }\r\n                    case 7:\r\n                        {\r\n                            lstItem.Name =\'");
            
            #line default
            #line hidden
            
            #line 287 "SM/BackUpRestore/editplan.aspx"
            __w.Write(global::ResourceHelper.GetResourceValue("Account", "Account1376"));
            
            #line default
            #line hidden
            
            #line 288 "SM/BackUpRestore/editplan.aspx"
            // After the switch, each lstItem is pushed onto enumitems. setItems then replaces
            // ddlOccursDay's whole list at once, and prop("Text") sets what the box shows.
            __w.Write("\';\r\n                            break;\r\n                        }\r\n                }\r\n                enumitems.push(lstItem);\r\n            }\r\n            ddlOccursDay.setItems(enumitems);\r\n            ddlOccursDay.prop(\"Text\", \'");
            
            #line default
            #line hidden
            
            #line 293 "SM/BackUpRestore/editplan.aspx"
            __w.Write(global::ResourceHelper.GetResourceValue("Account", "Account1366"));
            
            #line default
            #line hidden
            
            #line 294 "SM/BackUpRestore/editplan.aspx"
            __w.Write("\');\r\n        }\r\n        else if (planPeriod == '");
            
            #line default
            #line hidden
            
            #line 297 "SM/BackUpRestore/editplan.aspx"
            // The Account1060 text opens a further period branch, which continues in the resource
            // slice that follows.
            __w.Write(global::ResourceHelper.GetResourceValue("Account", "Account1060"));
            
            #line default
            #line hidden
            
            #line 298 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 40493, 753, false);
            
            #line default
            #line hidden
            
            #line 325 "SM/BackUpRestore/editplan.aspx"
            // Account1058 is written once more, between the last two slices. The final slice of
            // 1966 bytes ends at 43212, the highest offset used by this page.
            __w.Write(global::ResourceHelper.GetResourceValue("Account", "Account1058"));
            
            #line default
            #line hidden
            
            #line 326 "SM/BackUpRestore/editplan.aspx"
            this.WriteUTF8ResourceString(__w, 41246, 1966, false);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Runs once per page instance. The order matters. The base call comes first. Next the
        /// string resource pointer is set, because the head builder and both render delegates read
        /// offsets from it. Then the tree is built, and finally the file dependencies the
        /// constructor prepared are added.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            // Offset 0 means every offset used in this class counts from the start of the shared
            // resource. A base offset other than 0 would shift every slice.
            this.SetStringResourcePointer(ASP.sm_backuprestore_editplan_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.sm_backuprestore_editplan_aspx.__fileDependencies);
            // Turns off request validation for this page, so posted text that contains markup
            // reaches the page's handlers unchanged.
            // this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled; Mono's System.Web has no such member, and web.config's <pages validateRequest="false"> turns request validation off already
        }
        
        /// <summary>
        /// Returns a fixed number for this page type, which the framework reads to identify the
        /// type, for example when it handles view state. The same value comes back for every
        /// instance and request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            return -1779227878;
        }
        
        /// <summary>
        /// IHttpHandler entry point for each request. It only forwards to Page.ProcessRequest,
        /// which calls FrameworkInitialize and then runs the page lifecycle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }


}
