<%@ Control Language="C#" Inherits="Ufida.T.EAP.Formula.Formula_Guide" %>
<%-- No type in this build stands in Ufida.T.DI.UIP, and the control uses none:
<%@ Import Namespace="Ufida.T.DI.UIP"%> --%>
<%@ Register Assembly="Enterprise"
    Namespace="Ufida.T.EAP.WebControls" TagPrefix="cc3" %>
<script language="javascript" type="text/javascript">
UIProcessor.includeStyle(UIProcessor.appPath + "/FormReport/css/style.css");
</script>
    <script language="javascript" type="text/javascript">
    //=====================重起加载两个下拉=======================
    var list=<%=funcListJson%>;
    var objCallType={_Search:2,_Verify:3,_Type:1};
    $T.addOnload(function(){
       reloadFuncGuide(true);
    });

    function getFuncDefinitionList()
    {
        return document.getElementById("<%= funcDefinitionList.ClientID %>");
    }

    function reloadFuncGuide(isLoad)
    {
        var funDefinitionList=getFuncDefinitionList();
        funDefinitionList.options.length=0;
         
        for(i=0;i<list.length;i++)
        { 
            funDefinitionList.options.add(new Option(list[i].FuncText,list[i].ID));
        }
    } 

    //重新加载函数定义
    function reloadFuncType(typeID)
    {
        var str = objCallType._Type + ":" + typeID;
        <%= ClientScript.GetCallbackEventReference(this, "str", "ReceiveServerData", null) %>;
    }

    /// <summary>
    /// 设置函数格式、函数功能、函数例子显示，而如果是校验列表无数据则设定不同的显示
    ///</summary> 
    function ReceiveServerDataSecond(rValue)
    {           
        if(rValue===0)
        {
            Talert(UIPGetResouce("FormReport","FP0163"),5);//获取函数例子出错
            document.getElementById("lblFunc").innerHTML="";
            document.getElementById("lblFuncFormat").innerHTML="";
            document.getElementById("lblDes").innerHTML="";
            document.getElementById("lblExample").innerHTML="";
        }
        else
        {
            var funDefinitionList=getFuncDefinitionList();
            var objCurrent=funDefinitionList.options[funDefinitionList.selectedIndex];
            //更新函数说明
            document.getElementById("lblFunc").innerHTML="<LABEL tabIndex=\"-1\">" + objCurrent.text + "</LABEL>";
            //更新函数格式
            document.getElementById("lblFuncFormat").innerHTML="<LABEL tabIndex=\"-1\">" + list[funDefinitionList.selectedIndex].format + "</LABEL>";   
            //更新函数功能
            document.getElementById("lblDes").innerHTML="<LABEL tabIndex=\"-1\">" + list[funDefinitionList.selectedIndex].funcDes.replace(/<br\/>/g,"<br/>          ") + "</LABEL>";   
            //更新函数例子
            var lblExampleTemp=document.getElementById("lblExample");
            if(list[funDefinitionList.selectedIndex].example!=null  && list[funDefinitionList.selectedIndex].example!="")
            {
                lblExampleTemp.innerHTML="<LABEL tabIndex=\"-1\">" +"          "+list[funDefinitionList.selectedIndex].example.replace(/<br\/>/g,"<br/>          ")+ "</LABEL>";   
            }
            else
            {
                lblExampleTemp.innerHTML="";                
            }
         }
    }
   
    //局部选择函数
    function independentList()
    {
        var funDefinitionList=getFuncDefinitionList();
        if (event.keyCode == 13) //回车
        {
            var index=funDefinitionList.selectedIndex;
            SetSymbol(funDefinitionList.options[index].text);
        }
        else
        {
            var objCurrent=list[funDefinitionList.selectedIndex];

            var formulaText= document.getElementById("<%= formulaBox.ClientID %>").value;
            if(document.selection)
            {
                //公式为空时直接写入函数格式
                if (formulaText=="")
                {
                  document.getElementById("<%= formulaBox.ClientID %>").value=objCurrent.format;
                }
                else
                {
                  document.getElementById("<%= formulaBox.ClientID %>").focus();
                  var sr =document.selection.createRange();
                  sr.text=objCurrent.format;
                  sr.select();
                }
            }
            else
            {
               if (formulaText=="")
               {
                  document.getElementById("<%= formulaBox.ClientID %>").value=formulaText+objCurrent.format;
               }
               else
               {
                  document.getElementById("<%= formulaBox.ClientID %>").focus();
                  var selectValueEnd = document.getElementById("<%= formulaBox.ClientID %>").selectionEnd;
                  var val = formulaText.substring(0, selectValueEnd) + objCurrent.format + formulaText.substring(selectValueEnd);
                  document.getElementById("<%= formulaBox.ClientID %>").value = val;
          document.getElementById("<%= formulaBox.ClientID %>").focus();
               }
            }
            document.getElementById("<%= funcDefinitionList.ClientID %>").options.length=0;
        }
    } 
    
    function CallBack()
    {  
        var ToAlert=0;//防止重复报错
        var rValue;
        var refValue=document.getElementById("<%= txtInputOrSelectCode.ClientID %>").value
        var SelectFormulaID;
        if(document.getElementById("<%= txtInputOrSelectCode.ClientID %>").prop('Value')!=null)
        {
            SelectFormulaID=document.getElementById("<%= txtInputOrSelectCode.ClientID %>").prop('Value').ID;
            var str = objCallType._Search +":"+ document.getElementById("<%= txtInputOrSelectCode.ClientID %>").prop('Value').Name;
            <%= ClientScript.GetCallbackEventReference(this, "str", "ReceiveServerDataSecond", null) %>;
            if(ToAlert==1)
            {
              Talert(rValue,5);
              clickok=function(){document.getElementById("<%= formulaBox.ClientID %>").focus();};
              ToAlert=1;
             }
             document.getElementById("<%= formulaBox.ClientID %>").focus();
            return true;
        }
        else
        {
            if(ToAlert==1)
            {
              Talert(rValue,5);
              clickok=function(){document.getElementById("<%= formulaBox.ClientID %>").focus();};
              ToAlert=1;
             }
            document.getElementById("<%= formulaBox.ClientID %>").focus();
            return false;
        }
    }

    ///公式校验
    function Call() 
    {    
        var temp=document.getElementById("<%= formulaBox.ClientID %>").value;
        if(temp.length<1)
        {
            Talert(UIPGetResouce("FormReport","FP0151"),5);
            clickok=function(){document.getElementById("<%= formulaBox.ClientID %>").focus();};
            return false;
        }
        else
        {
            var str = objCallType._Verify+":" + document.getElementById("<%= formulaBox.ClientID %>").value;
            if(str.length<1)
            {
              Talert(UIPGetResouce("FormReport","FP0151"),5);
              clickok=function(){document.getElementById("<%= formulaBox.ClientID %>").focus();};
              return false;
            }
            else
            {
              var flag=<%= ClientScript.GetCallbackEventReference(this, "str", "ReceiveValidate", null)%>;
            }
        }
        
        document.getElementById("<%= formulaBox.ClientID %>").focus();
    }

    function SetSymbol(symbol)
    {
       var formulaObj="<%= formulaBox.ClientID %>";
       var boxObj=$E(formulaObj);
       var startPos = boxObj.selectionStart;
       var endPos = boxObj.selectionEnd;
       boxObj.value = boxObj.value.substring(0,startPos)+symbol+boxObj.value.substring(endPos,boxObj.value.length);
       boxObj.focus();
    }
</script>
    <div style="margin: 10px 20px;">
        <table width="100%">
            <tr>
                <td>
                    <table width="100%">
                        <tr>
                            <td valign="top" colspan="2">
                                <span class="changeSchemeCls">
            <%=title97 %>: &nbsp;
            <cc3:RefComboBox ID="txtInputOrSelectCode" runat="server" Width="425px" OnRefChanged="CallBack()"></cc3:RefComboBox>
            <cc3:DropDownGrid id="rcbAccountList" runat="server"/>
                                </span>
                            </td>
                        </tr>
                        <tr>
                            <td valign="top">
                                <strong class="changeSchemeCls">
                                    <%=title1004%>：</strong>
                                <asp:Panel ID="Panel1" runat="server" Visible="true">
                                </asp:Panel>
                                <asp:ListBox Style="display:none;" ID="funcDefinitionList" runat="server" CssClass="selectFun"
                                    Height="87px" Width="400px"></asp:ListBox>
                                <%--funcDefinitionList 隐藏获取相应的值--%>
                            </td>
                        </tr>
                        <tr>
                            <td valign="top">
                                <textarea id="formulaBox" runat="server" name="formulaBox" rows="3" ondblclick="this.focus();"
                                    class="inputFormula" onblur="this.value=new $T.Util().Trim(this.value);validate(this.value)"
                                    style="height: 140px;
                                width: 444px"></textarea>
                            </td>
                        </tr>
                        <tr>
                            <td valign="top">
                                <div style="width: 446px; margin-top: 2px; border: 1px solid #B2B9C6; color: #645f5f;">
                                    <table class="frmfunTable">
                                        <tr>
                                            <th>
                                                <%=title102%>
                                            </th>
                                        </tr>
                                        <!--函数格式、函数功能、函数例子-->
                                        <tr>
                                            <td>
                                                <asp:Label ID="txtFunc" runat="server" Text="函数功能:" valign="top" Font-Size="12px"></asp:Label>
                                            </td>
                                            <td id="lblFunc" style="float: left; padding-right: 5px;">
                                                <%=lblFunc%>
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <asp:Label ID="txtFuncFormat" runat="server" Text="函数格式:" valign="top" Font-Size="12px"></asp:Label>
                                            </td>
                                            <td id="lblFuncFormat" style="float: left; padding-right: 5px;">
                                                <%=lblFuncFormat%>
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <asp:Label ID="txtDes" runat="server" Text="函数说明:" Font-Size="12px"></asp:Label>
                                            </td>
                                            <td id="lblDes" style="float: left; padding-right: 5px;">
                                                <%=lblDes%>
                                            </td>
                                        </tr>
                                        <tr>
                                            <!-- 函数例子 -->
                                            <td>
                                                <span style="font-size: 12px;">函数例子:</span>
                                            </td>
                                            <td id="lblExample" style="float: left; padding-right: 5px;">
                                                <%=lblExample%>
                                            </td>
                                        </tr>
                                        <!-- 函数例子 -->
                                    </table>
                                </div>
                            </td>
                        </tr>
                        <tr>
                            <td valign="top">
                                <div id="divTip" style="width: 446px; font-weight: bold; float: left;">
                                    <p align="right">
                                        <%=__DefalutSelFormula%>
                                    </p>
                                </div>
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
        </table>
    </div>

    <script language="javascript" type="text/javascript">
          function SetSymbol(symbol)
            {
                var formulaObj="<%= formulaBox.ClientID %>";
                var boxObj=$E(formulaObj);
                selection(boxObj);
                function selection(sObj)
                {
                    var startPos = boxObj.selectionStart;
                    var endPos = boxObj.selectionEnd;
                    boxObj.value = boxObj.value.substring(0,startPos)+symbol +  boxObj.value.substring(endPos,boxObj.value.length)
                    boxObj.selectionEnd = startPos;
                    boxObj.selectionStart = startPos;
                    boxObj.focus();		
                    return $B.stopEvent();
                }
             }
    </script>

<script language="javascript" type="text/javascript">
 UIProcessor.includeStyle(UIProcessor.appPath + "/FormReport/css/formuGui/Style.css");
</script>
