/*
 * Shows bookkeeping totals and link counts, and streams either set as a spreadsheet download.
 * Page_Load fills the labels on first load only. The export command reads the bookkeeping totals
 * back from those labels, gets a DataSet from ConPrintHelper and passes it to CreateExcel, which
 * writes tab-separated text and ends the response. A second CreateExcel overload renders a
 * GridView instead, as an HTML table Excel can open, in a fixed 16-column report layout with a
 * summary row of counted project types and signature lines.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Maticsoft.DAL;
using System.Text;
using Maticsoft.Model;

public partial class Admin_DataExport : AdminPage
{
    Maticsoft.DAL.ConJiZhang dalJz = new Maticsoft.DAL.ConJiZhang();
    Maticsoft.DAL.ConLinks dalLink = new Maticsoft.DAL.ConLinks();
    Maticsoft.DAL.ConPrintHelper print = new Maticsoft.DAL.ConPrintHelper();
    Maticsoft.DAL.ConStatistics statistics = new Maticsoft.DAL.ConStatistics();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Label text is kept in view state, so the labels are filled only on first load and still
        // hold the figures when an export posts back.
        if (!IsPostBack)
        {
            lbl_JieYu.Text = statistics.GetTotalMoney().ToString();
            lbl_ShouRu.Text = statistics.GetShouRuMoney().ToString();
            lbl_ZhiChu.Text = statistics.GetZhiChuMoney().ToString();

            lbl_public.Text = dalLink.GetLinksCount("public").ToString();
            lbl_private.Text = dalLink.GetLinksCount("private").ToString();
            lbl_all.Text = dalLink.GetLinksCount("all").ToString();
        }
    }
    protected void ib_jz_export_Command(object sender, CommandEventArgs e)
    {
        if (e.CommandArgument.Equals("jz"))
        {
            // The totals are parsed back from the label text, and Convert.ToDecimal throws if a
            // label does not hold a number.
            CreateExcel(print.PrintJz(Convert.ToDecimal(lbl_JieYu.Text.Trim()),
                Convert.ToDecimal(lbl_ShouRu.Text.Trim()), Convert.ToDecimal(lbl_ZhiChu.Text.Trim())
                ), "JiZhangExport.xls");
        }
        // Any command argument other than these two writes nothing, and the page renders normally.
        if (e.CommandArgument.Equals("link"))
        {
            CreateExcel(print.PrintLinks(), "LinksExport.xls");
        }
    }
    public void CreateExcel(DataSet ds, string FileName)
    {
        HttpResponse resp = this.Page.Response;
        resp.ContentEncoding = System.Text.Encoding.GetEncoding("GB2312");
        resp.AppendHeader("Content-Disposition", "attachment;filename=" + HttpUtility.UrlDecode(FileName, System.Text.Encoding.GetEncoding("GB2312")));

        // The body is plain tab-separated text; the Excel content type and the attachment header
        // make the browser save it as an .xls file.
        this.Response.ContentType = "application/ms-excel";

        string colHeaders = "";
        string ls_item = "";

        // Only the first table of the DataSet is exported, and Select() with no filter returns
        // every row.
        DataTable dt = ds.Tables[0];
        DataRow[] myRow = dt.Select();
        int i = 0; int cl = dt.Columns.Count;
        // Captions are joined with tabs and the last one ends the line, so columns A, B and C give
        // "A\tB\tC\n". An empty table still yields this header line.
        for (i = 0; i < cl; i++)
        {
            if (i == (cl - 1))
            {
                colHeaders += dt.Columns[i].Caption + "\n";
            }
            else
            {
                colHeaders += dt.Columns[i].Caption + "\t";
            }
        }
        resp.Write(colHeaders);

        // Each row is written as soon as it is built and ls_item is then reset, so rows never pile
        // up into one string.
        foreach (DataRow row in myRow)
        {
            for (i = 0; i < cl; i++)
            {
                if (i == (cl - 1))
                {
                    ls_item += row[i].ToString() + "\n";
                }
                else
                {
                    ls_item += row[i].ToString() + "\t";
                }
            }
            resp.Write(ls_item);
            ls_item = "";
        }
        // End stops the page here, so no page markup is appended after the data.
        resp.End();
    }
    public void CreateExcel(Page page, string FileType, string FileName, ref GridView GridView1)
    {
        // Clearing first drops anything already buffered, so the file holds only the markup built
        // below.
        page.Response.Clear();
        page.Response.Buffer = true;

        page.Response.Charset = "UTF-8";//设置字符集编码

        //添加头信息，指定文件名
        page.Response.AppendHeader("Content-Disposition", "attachment;filename=" + HttpUtility.UrlEncode(FileName, System.Text.Encoding.UTF8));
        page.Response.ContentEncoding = System.Text.Encoding.GetEncoding("UTF-8");//这是最关键的一步，设置编码

        page.Response.ContentType = FileType;

        page.EnableViewState = false;

        System.Globalization.CultureInfo myCItrad = new System.Globalization.CultureInfo("ZH-CN", true);
        System.IO.StringWriter oStringWriter = new System.IO.StringWriter();
        // Excel reads the office namespace and the conditional xml block and names the worksheet
        // after FileName; browsers ignore the commented block.
        oStringWriter.Write("<html xmlns:x=\"urn:schemas-microsoft-com:office:excel\">");
        oStringWriter.WriteLine("<head>");
        oStringWriter.WriteLine("<!--[if gte mso 9]>");
        oStringWriter.WriteLine("<xml>");
        oStringWriter.WriteLine(" <x:ExcelWorkbook>");
        oStringWriter.WriteLine("  <x:ExcelWorksheets>");
        oStringWriter.WriteLine("   <x:ExcelWorksheet>");
        oStringWriter.WriteLine("    <x:Name>" + FileName + "</x:Name>");
        oStringWriter.WriteLine("    <x:WorksheetOptions>");
        oStringWriter.WriteLine("      <x:Print>");
        oStringWriter.WriteLine("       <x:ValidPrinterInfo />");
        oStringWriter.WriteLine("      </x:Print>");
        oStringWriter.WriteLine("    </x:WorksheetOptions>");
        oStringWriter.WriteLine("   </x:ExcelWorksheet>");
        oStringWriter.WriteLine("  </x:ExcelWorksheets>");
        oStringWriter.WriteLine("</x:ExcelWorkbook>");
        oStringWriter.WriteLine("</xml>");
        oStringWriter.WriteLine("<![endif]-->");
        oStringWriter.WriteLine("</head>");
        oStringWriter.WriteLine("<body>");

        oStringWriter.WriteLine("<table border='1'>");
        oStringWriter.WriteLine(" <tr>");

        // The title and company rows span 16 columns to match the 16 cells written for each data
        // row.
        oStringWriter.WriteLine("  <td colspan='16' align='center' style='font-size:small;'><strong>工程造价咨询企业广州地区咨询业绩汇总表（文件标题名称）</strong></td>");

        oStringWriter.WriteLine(" </tr>");
        oStringWriter.WriteLine(" <tr>");
        oStringWriter.WriteLine(" <td colspan='16'>造价咨询单位名称：测试(盖章)</td>");
        oStringWriter.WriteLine(" </tr>");

        //输出表头
        GridViewRow HeadRow = GridView1.HeaderRow;

        oStringWriter.WriteLine(" <tr>");
        // Header cells follow GridView1.Columns.Count, but data rows always read cells 0 to 15, so
        // every row needs at least 16 cells or the indexing throws.
        for (int i = 0; i < GridView1.Columns.Count; i++)
        {
            oStringWriter.WriteLine("<td>" + HeadRow.Cells[i].Text + "</td>");
        }
        oStringWriter.WriteLine(" </tr>");

        int bzxm = 0;
        int shxm = 0;
        // Rows whose second cell reads "编制项目" or "审核项目" are counted for the summary row; three of
        // the first and two of the second give totals of 3 and 2.
        foreach (GridViewRow dr in GridView1.Rows)
        {
            //计算
            if (dr.Cells[1].Text.Trim().Equals("编制项目"))
            {
                bzxm += 1;
            }
            if (dr.Cells[1].Text.Trim().Equals("审核项目"))
            {
                shxm += 1;
            }

            oStringWriter.WriteLine(" <tr>");
            oStringWriter.WriteLine("  <td>" + dr.Cells[0].Text + "</td>");
            oStringWriter.WriteLine("  <td>" + dr.Cells[1].Text + "</td>");
            oStringWriter.WriteLine("  <td>" + dr.Cells[2].Text + "</td>");
            oStringWriter.WriteLine("  <td>" + dr.Cells[3].Text + "</td>");
            oStringWriter.WriteLine("  <td>" + dr.Cells[4].Text + "</td>");
            oStringWriter.WriteLine("  <td>" + dr.Cells[5].Text + "</td>");
            oStringWriter.WriteLine("  <td>" + dr.Cells[6].Text + "</td>");
            oStringWriter.WriteLine("  <td>" + dr.Cells[7].Text + "</td>");
            oStringWriter.WriteLine("  <td>" + dr.Cells[8].Text + "</td>");
            oStringWriter.WriteLine("  <td>" + dr.Cells[9].Text + "</td>");
            oStringWriter.WriteLine("  <td>" + dr.Cells[10].Text + "</td>");
            oStringWriter.WriteLine("  <td>" + dr.Cells[11].Text + "</td>");
            oStringWriter.WriteLine("  <td>" + dr.Cells[12].Text + "</td>");
            oStringWriter.WriteLine("  <td>" + dr.Cells[13].Text + "</td>");
            oStringWriter.WriteLine("  <td>" + dr.Cells[14].Text + "</td>");
            oStringWriter.WriteLine("  <td>" + dr.Cells[15].Text + "</td>");
            oStringWriter.WriteLine(" </tr>");
        }

        oStringWriter.WriteLine(" <tr>");
        oStringWriter.WriteLine(" <td align='center'>合计</td>");
        // The label cell plus colspan 15 fill the same 16 columns, and <br> puts the two counts on
        // separate lines.
        oStringWriter.WriteLine(" <td colspan='15' >编制项目宗数：" + bzxm.ToString() + "<br>审核项目宗数：" + shxm.ToString() + "</td>");
        oStringWriter.WriteLine(" </tr>");
        oStringWriter.WriteLine(" <tr>");
        // 7 plus 9 columns again add up to the 16-column width.
        oStringWriter.WriteLine(" <td colspan='7' align='center'>填报人：</td>");
        oStringWriter.WriteLine(" <td colspan='9' align='center'>法定代表人：</td>");
        oStringWriter.WriteLine(" </tr>");
        oStringWriter.WriteLine("</table>");

        oStringWriter.WriteLine("</body>");
        oStringWriter.WriteLine("</html>");
        oStringWriter.Close();

        // The whole document is written in one call, and End stops any further page output.
        HttpContext.Current.Response.Write(oStringWriter.ToString());
        HttpContext.Current.Response.End();
    }
}
