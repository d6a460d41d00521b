/*
 * Renders a web control that turns an XML parameter description held in Text into an HTML table of
 * parameter rows, each with an embedded ActiveX edit box. Render parses Text with dealSimXML into
 * Parameter objects and asks dealCritic whether any parameter wants the key-word column. It then
 * writes either the three-column or the four-column header and rows, ordered by each parameter's
 * Order value. Row, cell and editor ids all come from the parameter code, lowercased and stripped
 * of dots by dealID, and the client script built by dealJS and dealFSZ finds rows through those
 * ids and the "paramList" tbody. dealXML reads a fuller XML layout into the same Parameter
 * classes, filling names, descriptions, parent type and child option and link data.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;
using System.Xml;
using System.Collections;
namespace WebParameterListControl
{
    ///<summary>
    /// 参数录入界面构建控件
    /// </summary>
    [ToolboxData("<{0}:WebCustomControl1 runat=server></{0}:WebCustomControl1>")]
    public class WebCustomControl1 : WebControl
    {
        /// <summary>
        /// 参数录入界面XML文件
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        public string Text
        {
            get { return text; }
            // Any string is accepted here, because parsing happens only at render time, so
            // malformed XML appears as an empty control rather than as an error when the value is
            // set.
            set { text = value; }

        }
        /// <summary>
        /// 参数录入界面XML文件
        /// </summary>
        private string text = "";
        /// <summary>
        /// 控件基本渲染
        /// </summary>
        ///<param name="output">输入流对象</param>
        protected override void Render(HtmlTextWriter output)
        {
            ArrayList paramList=new ArrayList();
            try
            {
                // Any parse failure makes the control render nothing instead of a partial table.
                // This includes an empty Text, on which LoadXml throws, and a node missing from
                // the expected layout.
                paramList=dealSimXML(Text);
            }
            catch (Exception)
            {
                output.Write("");
                return;
            }
            // One parameter with UseCritic "1" is enough to switch the whole table to the
            // four-column layout; an empty list gives false and the three-column layout.
            bool isCritic=dealCritic(paramList);
            if (!isCritic)
            {
                int len = paramList.Count;
                output.Write("<table  style=\"border-style:none;\">");
                string strhead = tableHead();
                output.Write(strhead);
                // The tbody id "paramList" is the target that the dealFSZ script passes to
                // AddRows.
                output.Write("<tbody id=\"paramList\">");
                // Pass i writes the first parameter whose Order equals i+1, so three parameters
                // ordered "2","1","3" come out as 1,2,3. A parameter whose Order lies outside 1 to
                // Count, or repeats another's Order, is not written. A null Order converts to 0
                // and is skipped, while a non-numeric one throws, since only the parse is inside
                // the try.
                for (int i = 0; i < len; i++)
                {
                    foreach (Parameter param in paramList)
                    {
                        if (Convert.ToInt32(param.Order) == i + 1)
                        {
                            string strbody = tableBody(param);
                            output.Write(strbody);
                            break;
                        }
                    }
                }
                output.Write("</tbody>");
                output.Write("</table>");
            }
            else
            {
                int len = paramList.Count;
                output.Write("<table style=\"border-style:none;\">");
                string strhead = tableHeadCritic();
                output.Write(strhead);
                output.Write("<tbody id=\"paramList\">");
                // Uses the same ordering pass as the plain layout, but each row comes from
                // tableBodyCritic so its cell count matches the four-column header.
                for (int i = 0; i < len; i++)
                {
                    foreach (Parameter param in paramList)
                    {
                        if (Convert.ToInt32(param.Order) == i + 1)
                        {
                            string strbody = tableBodyCritic(param);
                            output.Write(strbody);
                            break;
                        }
                    }
                }
                output.Write("</tbody>");
                output.Write("</table>");
            }
        }
        /// <summary>
        /// 渲染函数：渲染生成查询表格表头
        /// </summary>
        private static string tableHead()
        {
            // The three header cells sit over the three cells each tableBody row writes; the third
            // holds the edit box.
            string strTemp = "";
            strTemp = strTemp + "<thead bgcolor=\"#cccccc\">";
            strTemp = strTemp + "<tr>";
            strTemp = strTemp + "<td width=100 class=\"CommonText\">";
            strTemp += "参数名称";
            strTemp = strTemp + "</td>";
            strTemp = strTemp + "<td width=100 class=\"CommonText\">";
            strTemp += "参数说明";
            strTemp = strTemp + "</td>";
            strTemp = strTemp + "<td width=200 class=\"CommonText\">";
            strTemp += "参数值";
            strTemp = strTemp + "</td>";
            strTemp = strTemp + "</tr>";
            strTemp = strTemp + "</thead>";
            return strTemp;
        }
        /// <summary>
        /// 渲染函数：渲染生成带关键字列的查询表格表头
        /// </summary>
        private static string tableHeadCritic()
        {
            // Adds a fourth "use key word" header over the checkbox cell that tableBodyCritic
            // writes.
            string strTemp = "";
            strTemp = strTemp + "<thead bgcolor=\"#cccccc\">";
            strTemp = strTemp + "<tr>";
            strTemp = strTemp + "<td width=100 class=\"CommonText\">";
            strTemp += "参数名称";
            strTemp = strTemp + "</td>";
            strTemp = strTemp + "<td width=100 class=\"CommonText\">";
            strTemp += "参数说明";
            strTemp = strTemp + "</td>";
            strTemp = strTemp + "<td width=200 class=\"CommonText\">";
            strTemp += "参数值";
            strTemp = strTemp + "</td>";
            strTemp = strTemp + "<td width=100 class=\"CommonText\">";
            strTemp += "使用关键字";
            strTemp = strTemp + "</td>";
            strTemp = strTemp + "</tr>";
            strTemp = strTemp + "</thead>";
            return strTemp;
        }
        /// <summary>
        /// Strips the dots out of a parameter code so it can serve as an HTML id prefix. Every dot
        /// is removed. For example, "a.b.c" becomes "abc", and "a.b.c.d.e.f" becomes "abcdef".
        /// </summary>
        private static string dealID(string paramCode)
        {
            // Splitting on '.' and joining the pieces drops every dot, including leading and
            // trailing ones, so ".a." gives "a". An empty code gives an empty string, and a null
            // code throws.
            string outString = "";
            string s = ".";
            char[] delimiter = s.ToCharArray();
            string[] split = paramCode.Split(delimiter);
            foreach (string item in split)
            {
                outString += item;
            }
            return outString;

        }
        /// <summary>
        /// 渲染函数：根据XML信息渲染生成查询表格行
        /// </summary>
        ///<param name="param">XML数据对象</param>
        private string tableBody(Parameter param)
        {
            // Every id is built from the lowercased, dot-free code, so "Sys.User" gives row
            // "sysuser_id", cells "sysuser_id1" to "sysuser_id3" and editor "sysuser_RefEdit".
            // Codes that differ only in case or dots produce the same ids. dealJS and dealFSZ find
            // rows by the same "_id" suffix.
            string strTemp = "";
            strTemp = strTemp + "<tr id=\"" + dealID(param.ParamCode.ToLower()) + "_id\">";
            strTemp = strTemp + "<td id=\"" + dealID(param.ParamCode.ToLower()) + "_id1\"  width=150 class=\"CommonText\">";
            // The name and description cells are written empty.
            strTemp += "";
            strTemp = strTemp + "</td>";
            strTemp = strTemp + "<td id=\"" + dealID(param.ParamCode.ToLower()) + "_id2\"  width=150 class=\"CommonText\">";
            strTemp += "";
            strTemp = strTemp + "</td>";
            // The editor's RefType is chosen here: "1" when the parameter has a refid, otherwise
            // "2" for DataType 3 and "0" for any other value. For example, DataType "3" without a
            // refid gives "2". DataType must be numeric; a null value converts to 0.
            if (param.Reftype.RefID != "")
            {
                strTemp = strTemp + "<td id=\"" + dealID(param.ParamCode.ToLower())+ "_id3\" class=\"CommonText\" >";
                strTemp += dealRef(dealID(param.ParamCode.ToLower()) + "_RefEdit", "1");
                strTemp += "</td>";
            }
            else
            {
                strTemp = strTemp + "<td id=\"" + dealID(param.ParamCode.ToLower()) + "_id3\" class=\"CommonText\">";
                strTemp += dealRef(dealID(param.ParamCode.ToLower()) + "_RefEdit", (Convert.ToInt32(param.DataType) == 3 ? 2 : 0).ToString());
                strTemp += "</td>";
            }
            strTemp += "</tr>";
            return strTemp;
        }
        /// <summary>
        /// 渲染函数：根据XML信息渲染生成带关键字列的查询表格行
        /// </summary>
        ///<param name="param">XML数据对象</param>
        private string tableBodyCritic(Parameter param)
        {
            // Builds the same row as tableBody, but with 100-pixel name and description cells plus
            // a fourth cell for the key-word choice.
            string strTemp = "";
            strTemp = strTemp + "<tr id=\"" + dealID(param.ParamCode.ToLower()) + "_id\">";
            strTemp = strTemp + "<td id=\"" + dealID(param.ParamCode.ToLower()) + "_id1\"  width=100 class=\"CommonText\">";
            strTemp += "";
            strTemp = strTemp + "</td>";
            strTemp = strTemp + "<td id=\"" + dealID(param.ParamCode.ToLower()) + "_id2\"  width=100 class=\"CommonText\">";
            strTemp += "";
            strTemp = strTemp + "</td>";
            if (param.Reftype.RefID != "")
            {
                strTemp = strTemp + "<td id=\"" + dealID(param.ParamCode.ToLower()) + "_id3\" class=\"CommonText\">";
                strTemp += dealRef(dealID(param.ParamCode.ToLower()) + "_RefEdit", "1");
                strTemp += "</td>";
            }
            else
            {
                strTemp = strTemp + "<td id=\"" + dealID(param.ParamCode.ToLower()) + "_id3\" class=\"CommonText\">";
                strTemp += dealRef(dealID(param.ParamCode.ToLower()) + "_RefEdit", (Convert.ToInt32(param.DataType) == 3 ? 2 : 0).ToString());
                strTemp += "</td>";
            }
            strTemp = strTemp + "<td id=\"" + dealID(param.ParamCode.ToLower()) + "_id4\"  width=100 class=\"CommonText\">";
            // Only UseCritic "1" gets a checkbox, with id "<code>_c" and an onclick calling
            // "<code>_c_click()". Other rows get an empty div of the same 100 by 20 size so the
            // column keeps its width.
            if (param.UseCritic == "1")
            {
                strTemp = strTemp + "<INPUT id=\"" + dealID(param.ParamCode.ToLower()) + "_c\" style=\"WIDTH: 100px; HEIGHT: 20px\" type=\"checkbox\" onclick=\"" + dealID(param.ParamCode.ToLower()) + "_c_click()\">";
            }
            else
            {
                strTemp += "<DIV style=\"WIDTH: 100px;HEIGHT: 20px\"></DIV>";
            }
            strTemp += "</td>";
            strTemp += "</tr>";
            return strTemp;
        }
        /// <summary>
        /// 渲染函数：简易模式生成参数
        /// </summary>
        /// <param name="strXML">字符串</param>
        private ArrayList dealSimXML(string strXML)
        {
            // Expects a root whose every child is a parameter element. In each, the first child is
            // a basic element: its first child carries the code as its first attribute, its second
            // child carries order and data type as its first two attributes, and its third child's
            // text is the UseCritic flag.
            ArrayList paramList = new ArrayList();
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities that the XML
            // refers to.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(strXML);
            XmlElement root = xmlDoc.DocumentElement;
            int paramCount = root.ChildNodes.Count;
            for (int i = 0; i < paramCount; i++)
            {
                Parameter param = new Parameter();
                // The casts and index lookups assume exactly this layout: a comment node where an
                // element is expected fails the cast, and a missing child or attribute throws,
                // which Render catches.
                XmlElement paramElement = (XmlElement)root.ChildNodes[i];

                XmlElement basicElement = (XmlElement)paramElement.ChildNodes[0];
                // Attributes are taken by position, not by name, so their order in the XML
                // matters.
                param.ParamCode = basicElement.ChildNodes[0].Attributes[0].Value;
                param.Order = basicElement.ChildNodes[1].Attributes[0].Value;
                param.DataType = basicElement.ChildNodes[1].Attributes[1].Value;
                param.UseCritic = basicElement.ChildNodes[2].InnerText;
                // SelectSingleNode looks for a refid child anywhere among the parameter's
                // children, but the value is read from the second child. Without a refid, RefID
                // keeps its empty-string default.
                if (paramElement.SelectSingleNode("refid") != null)
                {
                    param.Reftype.RefID = paramElement.ChildNodes[1].Attributes[0].Value;
                }
                paramList.Add(param);
            }
            return paramList;
        }
        /// <summary>
        /// 渲染函数：判断是否需要关键数据
        /// </summary>
        /// <param name="paramList">数据对象</param>
        private bool dealCritic(ArrayList paramList)
        {
            // Returns on the first match. The comparison is with the exact string "1", so " 1" or
            // a null value counts as no.
            foreach (Parameter param in paramList)
            {
                if (param.UseCritic == "1")
                    return true;
            }
            return false;
        }
        /// <summary>
        /// 内部调用函数：根据XML信息解析参数列表
        /// </summary>
        ///<param name="strXML">参数XML字符串</param>
        private ArrayList dealXML(string strXML)
        {
            // Reads the basic element's first six children, taking code, order, data type,
            // optional flag, name and description from their first attributes. The parameter
            // element's second child supplies the parent business type name.
            ArrayList paramList = new ArrayList();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(strXML);
            XmlElement root = xmlDoc.DocumentElement;
            int paramCount = root.ChildNodes.Count;
            for (int i = 0; i < paramCount; i++)
            {
                Parameter param = new Parameter();
                XmlElement paramElement = (XmlElement)root.ChildNodes[i];

                XmlElement basicElement = (XmlElement)paramElement.ChildNodes[0];
                param.ParamCode = basicElement.ChildNodes[0].Attributes[0].Value;
                param.Order = basicElement.ChildNodes[1].Attributes[0].Value;
                param.DataType = basicElement.ChildNodes[2].Attributes[0].Value;
                param.Optional = basicElement.ChildNodes[3].Attributes[0].Value;
                param.ParamName = basicElement.ChildNodes[4].Attributes[0].Value;
                param.ParamDes = basicElement.ChildNodes[5].Attributes[0].Value;

                XmlElement parentElement = (XmlElement)paramElement.ChildNodes[1];
                param.Parents.PBizType.TypeName = parentElement.ChildNodes[0].Attributes[0].Value;


                // The position of the children element depends on refid. With a refid element,
                // RefID is read from the second child and the children from the third; otherwise
                // the children come from the second.
                if (paramElement.SelectSingleNode("refid") != null)
                {
                    param.Reftype.RefID = paramElement.ChildNodes[1].Attributes[0].Value;

                    XmlElement childElement = (XmlElement)paramElement.ChildNodes[2];
                    // An empty children element leaves option and link data at their null
                    // defaults. A non-empty one must have at least two children, because the
                    // second is read without a count check. Each of those children that has
                    // attributes must carry at least two.
                    if (childElement.ChildNodes.Count != 0)
                    {
                        if (childElement.ChildNodes[0].Attributes.Count != 0)
                        {
                            param.Children.ChOption.Optionorder = childElement.ChildNodes[0].Attributes[0].Value;
                            param.Children.ChOption.Optionvalue = childElement.ChildNodes[0].Attributes[1].Value;
                        }
                        // The link child's first attribute names the upper parameter and its
                        // second names the handler; dealJS compares the handler with "FSZHandler".
                        if (childElement.ChildNodes[1].Attributes.Count != 0)
                        {
                            param.Children.ChConn.UpParam = childElement.ChildNodes[1].Attributes[0].Value;
                            param.Children.ChConn.ConnTypeHandler = childElement.ChildNodes[1].Attributes[1].Value;
                        }
                    }
                }
                else
                {
                    XmlElement childElement = (XmlElement)paramElement.ChildNodes[1];
                    if (childElement.ChildNodes.Count != 0)
                    {
                        if (childElement.ChildNodes[0].Attributes.Count != 0)
                        {
                            param.Children.ChOption.Optionorder = childElement.ChildNodes[0].Attributes[0].Value;
                            param.Children.ChOption.Optionvalue = childElement.ChildNodes[0].Attributes[1].Value;
                        }
                        if (childElement.ChildNodes[1].Attributes.Count != 0)
                        {
                            param.Children.ChConn.UpParam = childElement.ChildNodes[1].Attributes[0].Value;
                            param.Children.ChConn.ConnTypeHandler = childElement.ChildNodes[1].Attributes[1].Value;
                        }
                    }
                }
                paramList.Add(param);
            }
            return paramList;
        }
        /// <summary>
        /// 内部调用函数：根据XML信息渲染生成查询表格JS函数
        /// </summary>
        ///<param name="param">XML数据对象</param>
        private string dealJS(Parameter param)
        {
            // Builds a client function named "<code>_click" as one script string with no line
            // breaks.
            string strJS = "";
            strJS = strJS + "function " + dealID(param.ParamCode.ToLower()) + "_click()";
            strJS = strJS + "{";
            // For the "FSZHandler" link, the function body starts with the dealFSZ script, which
            // reads the upper parameter's value and adds rows.
            if (param.Children.ChConn.ConnTypeHandler == "FSZHandler")
            {
                strJS += dealFSZ(param);
            }
            if (param.Reftype.RefID != "")
            {
                // For a parameter with a refid, the script calls the row element's init method
                // with the page URL plus "?refid=<code>".
                strJS = strJS + "document.getElementById(\"" + dealID(param.ParamCode.ToLower()) + "_id\").init(null,document.url+\"?refid=" + dealID(param.ParamCode.ToLower()) + "\",true,\"\");";
            }
            // Selection highlight, using the page variables selID and selIDColor, which the script
            // reads and assigns but does not declare. It restores the previously selected row's
            // colour, saves this row's colour, paints this row "ff0000" and records its row id as
            // the new selection.
            strJS = strJS + "if(selID !=\"\")";
            strJS = strJS + "{";
            strJS = strJS + "document.getElementById(selID).style.backgroundColor = selIDColor;";
            strJS = strJS + "}";
            strJS = strJS + "selIDColor = document.getElementById(\"" + dealID(param.ParamCode.ToLower()) + "_id\").style.backgroundColor;";
            strJS = strJS + "document.getElementById(\"" + dealID(param.ParamCode.ToLower()) + "_id\").style.backgroundColor = \"ff0000\";";
            strJS = strJS + "selID = \"" + dealID(param.ParamCode.ToLower()) + "_id\";";
            strJS = strJS + "}";
            return strJS;
        }
        /// <summary>
        /// 内部调用函数：根据XML信息渲染生成方式字处理JS代码
        /// </summary>
        ///<param name="param">XML数据对象</param>
        private string dealFSZ(Parameter param)
        {
            string strFSZ = "";
            // UpParam goes through dealID but not ToLower, while row ids come from the lowercased
            // code, so the lookup matches a row only when UpParam is already lowercase; "A.B"
            // looks for "AB_id".
            strFSZ = strFSZ + "var keys = document.getElementById(\"" + dealID(param.Children.ChConn.UpParam) + "_id\").value;";
            // An empty value shows an alert asking for the mode word first, and no rows are added.
            strFSZ += "if(keys ==\"\")alert(\"请先输入方式字\");";
            strFSZ += "else{";
            // GetFSZHandler receives the raw UpParam, dots included. Its result goes to AddRows
            // together with the "paramList" tbody id written by Render and this parameter's row
            // id.
            strFSZ += "var strXML = GetFSZHandler(\"" + param.Children.ChConn.UpParam + "\",keys);";
            strFSZ += "AddRows(\"paramList\",\"" + dealID(param.ParamCode.ToLower()) + "_id\",strXML);";
            strFSZ += "}";
            return strFSZ;
        }
        /// <summary>
        /// 内部调用函数：根据参数类型渲染参数编辑控件
        /// </summary>
        ///<param name="editID">编辑控件ID</param>
        ///<param name="editType">参照类型</param>
        private string dealRef(string editID, string editType)
        {
            // Writes an object tag for an embedded ActiveX edit box 200 by 20 pixels. Every param
            // is fixed except the element id and RefType.
            string strXML = "";
            strXML += "<object classid=\"clsid:4FBF0EE6-29A7-4186-BFCA-A30B2C7C75FD\" id=\"" + editID + "\" width=\"200\" height=\"20\" style=\"FONT-SIZE: 9pt; COLOR: #000000; FONT-FAMILY: 宋体\">";
            strXML += "<param name=\"_ExtentX\" value=\"7408\">";
            strXML += "<param name=\"_ExtentY\" value=\"503\">";
            strXML += "<param name=\"Alignment\" value=\"0\">";
            strXML += "<param name=\"Appearance\" value=\"1\">";
            strXML += "<param name=\"BackColor\" value=\"16777215\">";
            strXML += "<param name=\"BadStr\" value=\"&lt;&gt;'&quot;|&amp;,\">";
            strXML += "<param name=\"BadStrEx\" value>";
            strXML += "<param name=\"BadStrException\" value>";
            strXML += "<param name=\"BorderStyle\" value=\"0\">";
            strXML += "<param name=\"BottomLine\" value=\"0\">";
            strXML += "<param name=\"DateFormatStr\" value=\"YYYY-MM-DD\">";
            strXML += "<param name=\"Enabled\" value=\"1\">";
            strXML += "<param name=\"EstopPaste\" value=\"0\">";
            strXML += "<param name=\"ForeColor\" value=\"0\">";
            strXML += "<param name=\"Locked\" value=\"0\">";
            strXML += "<param name=\"MaxLength\" value=\"0\">";
            strXML += "<param name=\"MaxLengthInBytes\" value=\"0\">";
            strXML += "<param name=\"MultiLine\" value=\"0\">";
            strXML += "<param name=\"NumPoint\" value=\"0\">";
            strXML += "<param name=\"OkCancel\" value=\"0\">";
            strXML += "<param name=\"PasswordChar\" value=\"0\">";
            strXML += "<param name=\"Reserved\" value=\"0\">";
            strXML += "<param name=\"ScrollBars\" value=\"0\">";
            strXML += "<param name=\"SelLength\" value=\"0\">";
            strXML += "<param name=\"SelStart\" value=\"0\">";
            strXML += "<param name=\"SelText\" value>";
            strXML += "<param name=\"DisplayText\" value>";
            strXML += "<param name=\"UTooltipText\" value>";
            // editType is inserted as given; the row builders pass "0", "1" or "2".
            strXML += "<param name=\"RefType\" value=\"" + editType + "\">";
            strXML += "<param name=\"Text\" value>";
            strXML += "<param name=\"Valid\" value=\"1\">";
            strXML += "<param name=\"AutoHideCmd\" value=\"0\">";
            strXML += "<param name=\"AutoDisplayText\" value=\"1\">";
            strXML += "</object>";
            return strXML;

        }
    }
    /// <summary>
    /// XML参数对象
    /// </summary>
    public class Parameter
    {
        /// <summary>
        /// 参数编码
        /// </summary>
        private string paramCode;
        /// <summary>
        /// 参数中文名称
        /// </summary>
        private string paramName;
        /// <summary>
        /// 参数说明
        /// </summary>
        private string paramDes;
        /// <summary>
        /// 参数顺序
        /// </summary>
        private string order;
        private string aArray;
        /// <summary>
        /// 参数类型
        /// </summary>
        private string dataType;
        /// <summary>
        /// 参数是否可选
        /// </summary>
        private string optional;
        /// <summary>
        /// 是否可重复(0不可重复;1重复累加;2不可重复)
        /// </summary>
        private string repeatable;
        /// <summary>
        /// 参数默认数据
        /// </summary>
        private string pDefault;
        ///<summary>
        /// 参数是否可编辑内容(y是,n否)
        /// </summary>
        private string edit;
        /// <summary>
        /// 参数是否关键内容(0不需要,1需要)
        /// </summary>
        private string usecritic;
        /// <summary>
        /// 参数编码
        /// </summary>
        public string ParamCode
        {
            // Every string field starts as null until a parser sets it, so a property a parse does
            // not fill, such as ParamName after dealSimXML, reads as null.
            get { return paramCode; }
            set { paramCode = value; }
        }
        /// <summary>
        /// 参数中文名称
        /// </summary>
        public string ParamName
        {
            get { return paramName; }
            set { paramName = value; }
        }
        /// <summary>
        /// 参数说明
        /// </summary>
        public string ParamDes
        {
            get { return paramDes; }
            set { paramDes = value; }
        }
        /// <summary>
        /// 参数顺序
        /// </summary>
        public string Order
        {
            // Kept as a string. Render converts it with Convert.ToInt32 and writes a row only for
            // values from 1 to the number of parameters.
            get { return order; }
            set { order = value; }
        }
        public string AArray
        {
            get { return aArray; }
            set { aArray = value; }
        }
        /// <summary>
        /// 参数类型
        /// </summary>
        public string DataType
        {
            // The row builders give DataType 3 the editor RefType "2" when there is no refid.
            get { return dataType; }
            set { dataType = value; }
        }
        /// <summary>
        /// 参数是否可选
        /// </summary>
        public string Optional
        {
            get { return optional; }
            set { optional = value; }
        }
        /// <summary>
        /// 是否可重复
        /// </summary>
        public string Repeatable
        {
            get { return repeatable; }
            set { repeatable = value; }
        }
        /// <summary>
        /// 参数默认数据
        /// </summary>
        public string PDefault
        {
            get { return pDefault; }
            set { pDefault = value; }
        }
        /// <summary>
        /// 参数是否可编辑内容
        /// </summary>
        public string Edit
        {
            get { return edit; }
            set { edit = value; }
        }
        /// <summary>
        /// 参数是否关键内容
        /// </summary>
        public string UseCritic
        {
            // Only the exact string "1" turns on the key-word column and this row's checkbox.
            get { return usecritic; }
            set { usecritic = value; }
        }
        /// <summary>
        /// 父级节点属性
        /// </summary>
        private ParamParent parents = new ParamParent();
        /// <summary>
        /// 参考类型属性
        /// </summary>
        private RefType refType = new RefType();
        /// <summary>
        /// 子级节点属性
        /// </summary>
        private ParamChild children = new ParamChild();
        /// <summary>
        /// 父级节点属性
        /// </summary>
        public ParamParent Parents
        {
            // Parents, Reftype and Children are created with each Parameter, so the parsers can
            // assign their properties without null checks.
            get { return parents; }
            set { parents = value; }
        }
        /// <summary>
        /// 参考类型属性
        /// </summary>
        public RefType Reftype
        {
            // An untouched Reftype has RefID "", which the row builders and dealJS read as having
            // no reference.
            get { return refType; }
            set { refType = value; }
        }
        /// <summary>
        /// 子级节点属性
        /// </summary>
        public ParamChild Children
        {
            get { return children; }
            set { children = value; }
        }
    }
    /// <summary>
    /// 父级节点对象
    /// </summary>
    public class ParamParent
    {
        /// <summary>
        /// parentFunction属性
        /// </summary>
        private parentFunction pFun = new parentFunction();
        /// <summary>
        /// parentParamBizType属性
        /// </summary>
        private parentParamBizType pBizType = new parentParamBizType();
        /// <summary>
        /// parentFunction属性
        /// </summary>
        public parentFunction PFun
        {
            // Both nested objects are created when the ParamParent is created; dealXML fills only
            // PBizType.TypeName.
            get { return pFun; }
            set { pFun = value; }
        }
        /// <summary>
        /// parentParamBizType属性
        /// </summary>
        public parentParamBizType PBizType
        {
            get { return pBizType; }
            set { pBizType = value; }
        }
    }
    /// <summary>
    /// 父级节点Function属性对象
    /// </summary>
    public class parentFunction
    {
        /// <summary>
        /// 函数类型
        /// </summary>
        private string funtype = "Function";
        /// <summary>
        /// 函数名称
        /// </summary>
        private string funname = "";
        /// <summary>
        /// 函数别称
        /// </summary>
        private string funalia = "";
        /// <summary>
        /// 函数类型
        /// </summary>
        public string FunType
        {
            // Read-only and fixed at "Function", since the field has no setter and nothing in the
            // class assigns it.
            get { return funtype; }
        }
        /// <summary>
        /// 函数名称
        /// </summary>
        public string FunName
        {
            get { return funname; }
            set { funname = value; }
        }
        /// <summary>
        /// 函数别称
        /// </summary>
        public string FunAlia
        {
            get { return funalia; }
            set { funalia = value; }
        }
    }
    /// <summary>
    /// 父级节点ParamBizType属性对象
    /// </summary>
    public class parentParamBizType
    {
        /// <summary>
        /// 内部记忆参数类型
        /// </summary>
        private string paramtype = "ParamBizType";
        /// <summary>
        /// 内部记忆参数类型名称，实际上可为不同类型，需要不同标签读取逻辑
        /// </summary>
        private string typename = "";
        /// <summary>
        /// 参数类型
        /// </summary>
        public string ParamType
        {
            // Read-only and fixed at "ParamBizType".
            get { return paramtype; }
        }
        /// <summary>
        /// 参数类型名称
        /// </summary>
        public string TypeName
        {
            // dealXML sets this from the first attribute of the parent element's first child.
            get { return typename; }
            set { typename = value; }
        }
    }
    /// <summary>
    /// 参照类型
    /// </summary>
    public class RefType
    {
        private string refID = "";
        private string refname = "";
        /// <summary>
        /// 参数ID
        /// </summary>
        public string RefID
        {
            // The RefID != "" checks depend on this empty-string default rather than null.
            get { return refID; }
            set { refID = value; }
        }
        /// <summary>
        /// 参数名称
        /// </summary>
        public string RefName
        {
            get { return refname; }
            set { refname = value; }
        }
    }
    /// <summary>
    /// 子级节点对象
    /// </summary>
    public class ParamChild
    {
        /// <summary>
        /// 子级可选参数属性
        /// </summary>
        private ChildOptions chOption = new ChildOptions();
        /// <summary>
        /// 子级连接属性
        /// </summary>
        private ChildConns chConn = new ChildConns();
        /// <summary>
        /// 子级可选参数属性
        /// </summary>
        public ChildOptions ChOption
        {
            // Both are created with the object, so dealJS can read ChConn.ConnTypeHandler even
            // when no link data was parsed. It is then null and does not equal "FSZHandler".
            get { return chOption; }
            set { chOption = value; }
        }
        /// <summary>
        /// 子级连接属性
        /// </summary>
        public ChildConns ChConn
        {
            get { return chConn; }
            set { chConn = value; }
        }
    }
    /// <summary>
    /// 子级Options属性
    /// </summary>
    public class ChildOptions
    {
        /// <summary>
        /// 显示文本,存储只存option值
        /// </summary>
        private string optionorder;
        /// <summary>
        /// 可选值
        /// </summary>
        private string optionvalue;
        /// <summary>
        /// 显示文本
        /// </summary>
        public string Optionorder
        {
            // Filled from the first attribute of the children element's first child; stays null
            // when that child has no attributes.
            get { return optionorder; }
            set { optionorder = value; }
        }
        /// <summary>
        /// 可选值
        /// </summary>
        public string Optionvalue
        {
            get { return optionvalue; }
            set { optionvalue = value; }
        }
    }
    /// <summary>
    /// 子级链接属性
    /// </summary>
    public class ChildConns
    {
        /// <summary>
        /// 关联上级参数编号
        /// </summary>
        private string upparam;
        /// <summary>
        /// 值发生变化时的动作处理函数，默认为空
        /// </summary>
        private string conntypehandler;
        /// <summary>
        /// 关联上级参数编号
        /// </summary>
        public string UpParam
        {
            // dealFSZ uses this both to find the upper parameter's row by id and as the first
            // argument to GetFSZHandler.
            get { return upparam; }
            set { upparam = value; }
        }
        /// <summary>
        /// 值发生变化时的动作处理函数，默认为空
        /// </summary>
        public string ConnTypeHandler
        {
            // Null unless parsed; only "FSZHandler" adds extra script in dealJS.
            get { return conntypehandler; }
            set { conntypehandler = value; }
        }
    }
}
