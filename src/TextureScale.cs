using UnityEngine;
using System.Threading;

public class TextureScale {
	//rescales a texture in place with bilinear filtering, the new rows split among a few threads
	private const int workers = 4;
	private static Color[] oldColors;
	private static Color[] newColors;
	private static int oldWidth;
	private static int oldHeight;
	private static int newW;
	private static int newH;
	
	public static void Bilinear(Texture2D tex, int newWidth, int newHeight){
		oldColors = tex.GetPixels();
		oldWidth = tex.width;
		oldHeight = tex.height;
		newW = newWidth;
		newH = newHeight;
		newColors = new Color[newWidth * newHeight];
		
		int threadCount = System.Math.Min(workers, newHeight);
		int rows = newHeight / threadCount;
		Thread[] threads = new Thread[threadCount];
		for(int i = 0; i < threadCount; i++){
			//the last worker also takes the rows left over
			ThreadData data = new ThreadData(i * rows, i == threadCount - 1 ? newHeight : (i + 1) * rows, i);
			threads[i] = new Thread(ScaleRows);
			threads[i].Start(data);
		}
		for(int i = 0; i < threadCount; i++){
			threads[i].Join();
		}
		
		tex.Resize(newWidth, newHeight);
		tex.SetPixels(newColors);
	}
	
	//each new pixel blends the four old pixels around the point it maps to; corners map to corners
	private static void ScaleRows(object obj){
		ThreadData data = (ThreadData) obj;
		float stepX = newW > 1 ? (float)(oldWidth - 1) / (newW - 1) : 0;
		float stepY = newH > 1 ? (float)(oldHeight - 1) / (newH - 1) : 0;
		for(int y = data.start; y < data.end; y++){
			float fy = y * stepY;
			int y0 = (int)fy;
			int y1 = System.Math.Min(y0 + 1, oldHeight - 1);
			for(int x = 0; x < newW; x++){
				float fx = x * stepX;
				int x0 = (int)fx;
				int x1 = System.Math.Min(x0 + 1, oldWidth - 1);
				Color bottom = Color.Lerp(oldColors[y0 * oldWidth + x0], oldColors[y0 * oldWidth + x1], fx - x0);
				Color top = Color.Lerp(oldColors[y1 * oldWidth + x0], oldColors[y1 * oldWidth + x1], fx - x0);
				newColors[y * newW + x] = Color.Lerp(bottom, top, fy - y0);
			}
		}
	}
}
