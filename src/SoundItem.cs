using Microsoft.Xna.Framework.Audio;

namespace SampleGame
{
		//Soundを扱うクラス
		//指定したIDで扱うことができ
		public class SoundItem
		{
				//サウンドID
				public SoundID m_id;

				//サウンドタイプ
				public SoundType m_type;

				//サウンドデータファイル名前
				public string m_fileName;

				//データの再生回数
				public int m_playCount;


				//サウンドフォーマットタイプ
				public SoundDataFormatType m_dataFormatType = SoundDataFormatType.WAV;

				//サウンドのループ回数
				//0 の場合は無条件にループさせる
				//1 の場合は１回再生でループさせない
				//2 の場合は２回再生になる
				public int m_loopCount = 1;
				//データの再生開始位置 0以外 で再生開始位置を指定できる ※ wavのみ
				public long m_startSeekPoint;
				//データの再生終了位置 0以外 で再生終了位置を変更する ※ wavのみ
				public long m_endSeekPoint;

				/// <summary>
				/// Null until Play first creates a cue for this item.
				/// </summary>
				public Cue m_cue;


				public SoundItem()
				{

				}
		}
}
