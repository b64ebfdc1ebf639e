using Microsoft.Xna.Framework;

namespace SampleGame
{
		public static class MathTool
		{
				//数値を直線的に変換する
				//src1からsrc2の範囲の値をsrcX
				//dest1からdest2の範囲の値に変換する
				//例 100 ～ 200の値を 0～ 1600の値に変換
				//　　 150を srcX 800に変換できる
				public static float TranslatePoint( float dest1, float dest2, float src1 , float src2, float srcX )
				{
						//変換元の範囲が0の場合は0を返す
						if( ( src2 - src1 ) == 0  )
						{
								return 0;
						}
						// Linear map. With src 100..200 and dest 0..1600, srcX 150 gives
						// (1600/100)*(150-100)+0 = 800.
						return ( (dest2-dest1) / (src2-src1) ) * (srcX-src1) + dest1;
				}
		}
}
