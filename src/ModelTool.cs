/*
 * Keeps the content manager passed at startup and loads models through it, so Initialize must run
 * before LoadModel.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace SampleGame
{
		public static class ModelTool
		{
				public static ContentManager m_content = null;
				public static bool Initialize( ContentManager content )
				{
						m_content = content;
						return true;
				}

				public static Model LoadModel( string assetName )
				{

						return m_content.Load<Model>( assetName );
				}
		}
}
