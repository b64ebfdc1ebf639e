/*
 * A dictionary of SoundItem entries keyed by SoundID on top of one XACT audio engine, wave bank
 * and sound bank. Initialize opens the three banks and registers the sounds; Play starts a cue and
 * Stop halts it. Execute, called once per frame, updates the engine and restarts any stopped cue
 * whose item still has plays left, which is how looping works.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;

namespace SampleGame
{
	public class SoundManager : SortedDictionary<SoundID,SoundItem>
	{
		public AudioEngine m_audioEngine;
		public WaveBank m_waveBank;
		public SoundBank m_soundBank;

		public int Initialize()
		{

			m_audioEngine = new AudioEngine( SoundName.AudioEngine );
			if ( m_audioEngine == null )
			{
				return -1;
			}

			m_waveBank = new WaveBank( m_audioEngine, SoundName.WaveBank );
			if ( m_waveBank == null )
			{
				return -2;
			}

			m_soundBank = new SoundBank( m_audioEngine, SoundName.SoundBank );
			if ( m_soundBank == null )
			{
				return -3;
			}

			// ごり押しだが
			// 他の場所で再生する音声をここであらかじめ読んでおけば
            // 呼び出すごとに動的読みこみをするよりもパフォーマンスが良くなる
			m_soundBank.GetCue( SoundName.BGM1 );
				
			// mp3ファイルは一回一回追加しないと再生できない
			//wavデータはaudioエンジンを作成する段階で取得していればなくてもよい
			Add( SoundID.BGM1, SoundType.BGM, SoundName.BGM1 , 0 );
			Add(SoundID.ShipMissile, SoundType.SE, SoundName.ShipMissile);

			return 1;
		}

		public void Add( SoundID id, SoundType type, string name )
		{
			Add( id,type, SoundDataFormatType.WAV, name, 1 );
		}
		public void Add( SoundID id, SoundType type , string name , int loopCount)
		{
			Add( id, type, SoundDataFormatType.WAV, name, loopCount );
		}


		public void Add( SoundID id, SoundType type, SoundDataFormatType format, string name, int loopCount )
		{
			// An ID that is already registered is ignored, so the first registration wins.
			if ( ContainsKey( id ) == true )
			{
				return;
			}

			SoundItem item = new SoundItem();
			item.m_id = id;
			item.m_type = type;
			item.m_dataFormatType = format;
			item.m_fileName = name;

			item.m_loopCount = loopCount;

			base.Add( id, item );
		}

		public void Execute()
		{
			m_audioEngine.Update();

			SoundItem item;
			foreach ( KeyValuePair<SoundID, SoundItem> keyValue in this )
			{
				item = keyValue.Value;
				// A loop count of 0 always replays; otherwise the cue replays until m_playCount
				// reaches the count, e.g. a count of 2 plays once from Play and once more here,
				// while a count of 1 never replays.
				if ( item.m_loopCount == 0 || item.m_playCount < item.m_loopCount )
				{
					//逐次再生
					if ( item.m_cue != null && item.m_cue.IsStopped == true )
					{
						item.m_playCount++;
						item.m_cue = m_soundBank.GetCue( item.m_fileName );
						item.m_cue.Play();
					}
				}

			}
		}

		public void Play( SoundID id )
		{
			if ( ContainsKey( id ) == false )
			{
				return ;
			}
			SoundItem item = this[id] ;

			if ( item != null )
			{
				// Each Play call starts the count again at 1, giving the sound a fresh set of
				// loops.
				item.m_playCount = 1;
				item.m_cue = m_soundBank.GetCue( item.m_fileName );
				item.m_cue.Play();
			}

		}

		public void Stop( SoundID id )
		{
			if ( ContainsKey( id ) == false )
			{
				return;
			}

			SoundItem item = this[id];

			if ( item != null && item.m_cue != null )
			{

				// 9999 puts m_playCount above any finite loop count, and the playing cue is
				// let go once stopped, so Execute does not restart the sound.
				item.m_playCount = 9999;
				item.m_cue.Stop( AudioStopOptions.AsAuthored );
				item.m_cue = null;
			}
		
		}
		
	}
}
