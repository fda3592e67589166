/*
 * Keeps the drawing as layers of figure lists. A new Layers holds one Layer, which
 * ActiveLayerIndex (0 by default) selects, and each Layer owns a GraphicsList.
 */
using System.Collections.Generic;

namespace DrawTools
{
	/// <summary>
	/// レイヤーの一覧（新規作成時は１枚、それがアクティブ）
	/// </summary>
	public class Layers
	{
		private List<Layer> layerList = new List<Layer> { new Layer() };

		public int ActiveLayerIndex;

		public Layer this[int index]
		{
			get { return layerList[index]; }
		}
	}

	/// <summary>
	/// レイヤー
	/// </summary>
	public class Layer
	{
		/// <summary>
		/// レイヤー上の図形
		/// </summary>
		public GraphicsList Graphics = new GraphicsList();
	}

	/// <summary>
	/// 図形の一覧（先頭 = index 0 が最前面）
	/// </summary>
	public class GraphicsList
	{
		private List<DrawObject> graphicsList = new List<DrawObject>();

		public int Count
		{
			get { return graphicsList.Count; }
		}

		public DrawObject this[int index]
		{
			get { return graphicsList[index]; }
		}

		/// <summary>
		/// 追加した図形は最前面（先頭）になる
		/// </summary>
		public void Add(DrawObject obj)
		{
			// Inserting at 0 moves older figures back, so adding A and then B gives [B, A], with
			// the newest in front.
			graphicsList.Insert(0, obj);
		}

		public void Clear()
		{
			graphicsList.Clear();
		}
	}
}
