/*
 * Runs one drawing session from the command line against a new Layers, after loading the print
 * contact from the settings file. Each shape word adds a figure to the active layer and opens its
 * setup dialog, while the other words act at once. An unknown word or a missing argument returns
 * exit code 2 with the usage line, after earlier words have taken effect. At the end every figure
 * is printed front first and 0 is returned.
 */
using System;
using System.Windows.Forms;

namespace DrawTools
{
	/// <summary>
	/// 起動：コマンドラインの語を順に、１つの図面（新しい Layers）に対して実行する
	/// </summary>
	internal static class Program
	{
		private const string USAGE = "usage: PaintDraw.exe (line|rectangle|ellipse|pencil|polyline [filled] | deleteall | undo | redo | contact NAME TEL | print IMAGE [A3|A4]) ...";

		[STAThread]
		internal static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				return Usage();
			}

			// 印刷の連絡先を設定ファイルから読込
			string basicFile = "";
			string infoName = "";
			string infoTel = "";
			// basicFile is kept so that the contact word can write it back unchanged beside the
			// new name and phone.
			clsCreateIniFile.ReadIniData_Key(ref basicFile, ref infoName, ref infoTel);
			clsCommon.PRINT_INFO_NAME = infoName;
			clsCommon.PRINT_INFOTEL_NAME = infoTel;

			Layers layers = new Layers();
			// Holds the latest deleteall, which undo and redo act on; each new deleteall replaces
			// it.
			Command command = null;
			int i = 0;
			while (i < args.Length)
			{
				string word = args[i++];
				DrawObject drawObject = null;
				Form form = null;
				switch (word)
				{
					case "line":
						drawObject = new DrawObject();
						form = new frm9001_SetupLine();
						break;
					case "rectangle":
						drawObject = new DrawObject();
						form = new frm9002_SetupRectangle();
						break;
					case "ellipse":
						drawObject = new DrawObject();
						form = new frm9003_SetupEllipse();
						break;
					case "pencil":
						drawObject = new DrawObject();
						form = new frm9004_SetupPolygon();
						break;
					case "polyline":
						drawObject = new DrawPolyLine();
						form = new frm9005_SetupPolyLine();
						break;
					case "deleteall":
						// The command is made before the clear, so it is built while the figures
						// are still on the layer.
						command = new CommandDeleteAll(layers);
						layers[layers.ActiveLayerIndex].Graphics.Clear();
						break;
					case "undo":
						// 全消去の前は何もしない
						if (command != null)
						{
							command.Undo(layers);
						}
						break;
					case "redo":
						if (command != null)
						{
							command.Redo(layers);
						}
						break;
					case "contact":
						if (i + 2 > args.Length)
						{
							return Usage();
						}
						clsCommon.PRINT_INFO_NAME = args[i++];
						clsCommon.PRINT_INFOTEL_NAME = args[i++];
						clsCreateIniFile.WriteIniData_Key(basicFile, clsCommon.PRINT_INFO_NAME, clsCommon.PRINT_INFOTEL_NAME);
						break;
					case "print":
						if (i + 1 > args.Length)
						{
							return Usage();
						}
						clsCommon.PRINT_BASE_BMPFILE = args[i++];
						clsCommon.PRINT_TYPE = 1;
						// An optional paper word may follow the image: A4 gives PRINT_TYPE 2,
						// while A3 or no word keeps 1. Any other word is left for the next round
						// of the loop.
						if (i < args.Length && (args[i] == "A3" || args[i] == "A4"))
						{
							clsCommon.PRINT_TYPE = (args[i++] == "A4") ? 2 : 1;
						}
						new PrintDocument01().PrintDocument.Print();
						break;
					default:
						return Usage();
				}

				if (drawObject != null)
				{
					// filled is taken only right after a shape word, so "rectangle filled line"
					// fills the rectangle and not the line.
					if (i < args.Length && args[i] == "filled")
					{
						drawObject.Filled = true;
						i++;
					}
					layers[layers.ActiveLayerIndex].Graphics.Add(drawObject);
					clsCommon.SELECT_DRAWOBJECT = drawObject;
					form.ShowDialog();
				}
			}

			// 最前面の図形から、設定画面で設定された値を出力
			GraphicsList graphics = layers[layers.ActiveLayerIndex].Graphics;
			for (int n = 0; n < graphics.Count; n++)
			{
				DrawObject o = graphics[n];
				string line = string.Format("{0} Color={1} PenWidth={2} PenDashStyle={3} PenStartCap={4} PenEndCap={5} PenLineJoin={6} Filled={7} FillColor={8} FillPatternFlag={9} FillPattern={10}",
					o.GetType().Name, o.Color.Name, o.PenWidth, o.PenDashStyle, o.PenStartCap, o.PenEndCap, o.PenLineJoin, o.Filled, o.FillColor.Name, o.FillPatternFlag, o.FillPattern);
				if (o is DrawPolyLine)
				{
					line += " DrawCurveType=" + ((DrawPolyLine)o).DrawCurveType;
				}
				Console.WriteLine(line);
			}
			return 0;
		}

		private static int Usage()
		{
			Console.Error.WriteLine(USAGE);
			return 2;
		}
	}
}
