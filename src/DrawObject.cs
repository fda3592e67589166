using System.Drawing;
using System.Drawing.Drawing2D;

namespace DrawTools
{
	/// <summary>
	/// 図形（直線・四角形・楕円形・鉛筆）の属性
	/// 新しい図形は clsCommon の現在のペン設定を受け継ぐ
	/// </summary>
	public class DrawObject
	{
		public Color Color { get; set; } = clsCommon.DRAWAREA_PENCOLOR;
		public Color FillColor { get; set; } = clsCommon.DRAWAREA_PENFILLCOLOR;
		public int PenWidth { get; set; } = clsCommon.DRAWAREA_PENWIDTH;
		public DashStyle PenDashStyle { get; set; } = clsCommon.DRAWAREA_PENDASHSTYLE;
		public LineCap PenStartCap { get; set; } = clsCommon.DRAWAREA_STARTCAP;
		public LineCap PenEndCap { get; set; } = clsCommon.DRAWAREA_ENDCAP;
		public LineJoin PenLineJoin { get; set; } = clsCommon.DRAWAREA_LINEJOIN;

		/// <summary>
		/// 塗りつぶしパターン（HatchStyle の名前）
		/// </summary>
		public string FillPattern { get; set; } = clsCommon.DRAWAREA_PENFILLPATTERN;

		/// <summary>
		/// 塗りつぶしパターン ON/OFF（1:ON）
		/// </summary>
		public int FillPatternFlag { get; set; } = clsCommon.DRAWAREA_PENFILLPATTERN_FLAG;

		public bool Filled { get; set; }

		/// <summary>
		/// 複製（全消去のアンドゥ用）
		/// </summary>
		public DrawObject Clone()
		{
			return (DrawObject)MemberwiseClone();
		}
	}

	/// <summary>
	/// 連続直線・多角形
	/// </summary>
	public class DrawPolyLine : DrawObject
	{
		/// <summary>
		/// 0:直線 1:カーブ 2:多角形(直線) 3:多角形(カーブ)
		/// </summary>
		public int DrawCurveType { get; set; }
	}
}
