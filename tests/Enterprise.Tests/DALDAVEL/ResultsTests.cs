using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Lanmeria.EAP.DALDAVEL.Base;
using Lanmeria.EAP.DALDAVEL.Base.Results;
using Lanmeria.EAP.TSystem.Web.UI;
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using Xunit;

namespace Enterprise.Tests.DALDAVEL
{
    public class ResultsTests
    {
        private static R Snapshot<R>(Control control) where R : IValueInjection, new()
        {
            R result = new R();
            result.InjectFrom(control);
            return result;
        }

        private static Dictionary<string, string> Entries(List<KeyValue> entries)
        {
            return entries.ToDictionary(entry => entry.Key, entry => entry.Value);
        }

        [Fact]
        public void ASnapshotTakesTheSharedFieldsAndThoseOfItsControl()
        {
            TextBox box = new TextBox { ID = "txtKeepDays", Text = "30", MaxLength = 4, ReadOnly = true, ToolTip = "整数4位", Visible = false };
            box.Attributes["onKeypress"] = "check();";
            box.AddStyle("ime-mode:disabled;;width:50px");
            AspTextBoxResult result = Snapshot<AspTextBoxResult>(box);

            Assert.Equal(("AspTextBoxResult", "txtKeepDays", false), (result.TypeName, result.Id, result.Visible));
            Assert.Equal("check();", Entries(result.Attributes)["onKeypress"]);
            Assert.Equal(new Dictionary<string, string> { { "ime-mode", "disabled" }, { "width", "50px" } }, Entries(result.Style));
            Assert.Equal(("30", 4, true, true, "整数4位"), (result.Text, result.MaxLength, result.ReadOnly, result.Enabled, result.ToolTip));

            // HTML controls give their attributes too; other controls none.
            HtmlInputCheckBox check = new HtmlInputCheckBox { ID = "directRadio", Name = "radioGroup", Checked = true };
            InputCheckBoxResult checkResult = Snapshot<InputCheckBoxResult>(check);
            Assert.Equal("radioGroup", Entries(checkResult.Attributes)["name"]);
            Assert.Equal((true, false, ""), (checkResult.Checked, checkResult.Disabled, checkResult.Value));
            AspPlaceHolderResult placeHolder = Snapshot<AspPlaceHolderResult>(new PlaceHolder { ID = "tips" });
            Assert.Equal(("tips", true), (placeHolder.Id, placeHolder.Visible));
            Assert.Null(placeHolder.Attributes);
            Assert.Null(placeHolder.Style);

            DivResult div = Snapshot<DivResult>(new HtmlGenericControl("div") { InnerHtml = "<b>a&amp;b</b>" });
            Assert.Equal(("<b>a&amp;b</b>", "<b>a&b</b>"), (div.InnerHtml, div.InnerText));
        }

        [Fact]
        public void ListSnapshotsTakeTheItemsAndTheFirstSelection()
        {
            RadioButtonList list = new RadioButtonList { ID = "radioProcessMethod" };
            list.Items.Add(new ListItem { Text = "清除" });
            list.Items.Add(new ListItem { Text = "备份", Value = "BAKDATA", Enabled = false });
            AspRadioButtonListResult none = Snapshot<AspRadioButtonListResult>(list);
            Assert.Equal((-1, ""), (none.SelectedIndex, none.SelectedValue));

            list.Items[1].Selected = true;
            AspRadioButtonListResult chosen = Snapshot<AspRadioButtonListResult>(list);
            Assert.Equal((1, "BAKDATA"), (chosen.SelectedIndex, chosen.SelectedValue));
            // An item given only a text takes it as its value.
            Assert.Equal(("清除", "清除", true), (chosen.Items[0].Text, chosen.Items[0].Value, chosen.Items[0].Enabled));
            Assert.False(chosen.Items[1].Enabled);

            // A drop-down list with items always has a selection; an empty one has none.
            DropDownList dropDown = new DropDownList();
            dropDown.Items.Add(new ListItem { Value = "1" });
            AspDropDownListResult first = Snapshot<AspDropDownListResult>(dropDown);
            Assert.Equal((0, "1", "1"), (first.SelectedIndex, first.SelectedItem.Text, first.Text));
            AspDropDownListResult empty = Snapshot<AspDropDownListResult>(new DropDownList());
            Assert.Equal((-1, "", null), (empty.SelectedIndex, empty.SelectedValue, empty.SelectedItem));
        }

        [Fact]
        public void ALabelsColourAndHeightBecomeText()
        {
            AspLabelResult named = Snapshot<AspLabelResult>(new Label { ForeColor = Color.Red, Height = new Unit(20) });
            Assert.Equal(("Red", "20px"), (named.ForeColor, named.Height));
            Assert.Equal("#123456", Snapshot<AspLabelResult>(new Label { ForeColor = Color.FromArgb(0x12, 0x34, 0x56) }).ForeColor);
            AspLabelResult plain = Snapshot<AspLabelResult>(new Label());
            Assert.Equal(("", ""), (plain.ForeColor, plain.Height));
        }

        [Fact]
        public void FormInnerHtmlIsRenderedOnceWithHiddenControlsThatAloneRenderNothing()
        {
            HtmlForm form = new HtmlForm { ID = "form1" };
            Label hidden = new Label { ID = "lab1", Text = "天数", Visible = false };
            form.Controls.Add(hidden);
            form.Controls.Add(new TextBox { ID = "txtBakPath", Text = "D:\\bak" });
            FormInnerResult inner = new FormInnerResult("form1", form.Controls);
            hidden.Text = "later";

            Assert.Equal("<span id=\"lab1\">天数</span><input name=\"txtBakPath\" type=\"text\" value=\"D:\\bak\" id=\"txtBakPath\" />", inner.Html);
            Assert.Equal("", hidden.RenderToHtml());

            RadioButtonList list = new RadioButtonList { ID = "radioProcessMethod", MustRenderHtml = true };
            list.Items.Add(new ListItem { Text = "清除", Selected = true });
            Assert.Contains("<input id=\"radioProcessMethod_0\" type=\"radio\" name=\"radioProcessMethod\" value=\"清除\" checked=\"checked\" /><label for=\"radioProcessMethod_0\">清除</label>", list.RenderToHtml());
        }

        [Fact]
        public void StylePairsNeedAColonAndPageAddressesMapToTheHandler()
        {
            Assert.Throws<IndexOutOfRangeException>(() => new Label().AddStyle("color"));

            Assert.Equal("sm.runmanage.logsetting,lanmeria.eap.daldavel.uip.ashx?method=loadpage&type=a", Extensions.AspxUrlToDALDAVELUrl("SM/RunManage/LogSetting.aspx?Type=A"));
            Assert.Equal("sm.clienttool,lanmeria.eap.daldavel.uip.ashx?method=loadpage", Extensions.AspxUrlToDALDAVELUrl("SM/ClientTool.aspx"));
        }
    }
}
