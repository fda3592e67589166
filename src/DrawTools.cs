using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using DrawTools;

namespace DrawTools
{
	public abstract class Command
	{
		protected Command() { }

		/// <summary>
		/// アンドゥ処理
		/// </summary>
		/// <param name="list"></param>
		public abstract void Undo(Layers list);

		/// <summary>
		/// リドゥ処理
		/// </summary>
		/// <param name="list"></param>
		public abstract void Redo(Layers list);
	}



	/// <summary>
	/// 全消去コマンド
	/// </summary>
	internal class CommandDeleteAll : Command
	{

		private List<DrawObject> cloneList;

		public CommandDeleteAll(Layers list)
		{
			cloneList = new List<DrawObject>();
			int count = list[list.ActiveLayerIndex].Graphics.Count;
			for (int n = count - 1; n >= 0; n--)
			{
				cloneList.Add(list[list.ActiveLayerIndex].Graphics[n].Clone());
			}
		}

		/// <summary>
		/// 元に戻す
		/// </summary>
		/// <param name="list"></param>
		public override void Undo(Layers list)
		{
			foreach (DrawObject item in cloneList)
			{
				list[list.ActiveLayerIndex].Graphics.Add(item);
			}
		}

		/// <summary>
		/// やり直し
		/// </summary>
		/// <param name="list"></param>
		public override void Redo(Layers list)
		{
			list[list.ActiveLayerIndex].Graphics.Clear();
		}
	}
}
