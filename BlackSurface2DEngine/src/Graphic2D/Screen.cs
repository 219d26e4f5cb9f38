/*
 * Runs one game screen: it owns its entities, cameras, running processes and a resource cache, and
 * moves itself through the Load, Opening, Open, Pause, Closing and Close states. Each Update call
 * runs the live processes, updates the entities chosen for updating, moves the state machine
 * forward through the overridable hooks, and ticks the timer before and after that step. Draw
 * paints the entities in list order, either straight to the current target or, when an Effect is
 * set, into a render target that is then drawn through each pass of the effect. Loading can run on
 * a background thread that calls LoadContent and then LoadLogic, and then opens the screen if
 * asked to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework.Content;
using Black.Surface2DEngine.Graphic2D.Render2D;
using Black.Surface2DEngine.Graphic2D.Render2D.Process2D;
using Black.Surface2DEngine.Common;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using System.Threading;
using Timer = Black.Surface2DEngine.Common.Timer;

namespace Black.Surface2DEngine.Graphic2D
{
	/// <summary>
	/// A screen goes Load, then None, then Opening, then Open, optionally Pause, then Closing, then
	/// Close, raising an event at each step after the matching Before hook has run.
	/// </summary>
	public class Screen : IDisposable
	{
		private bool m_bPopup;
		/// <summary>
		/// When true, Loading calls Open once content and logic are loaded. It defaults to true and
		/// LoadInThread overwrites it.
		/// </summary>
		private bool m_bShowAfterLoad;
		/// <summary>
		/// When true, both m_fTime and the timer go back to zero when closing starts and when
		/// opening finishes.
		/// </summary>
		private bool m_bAutoResetTimer;
		/// <summary>
		/// Sum of every p_fTime passed to Update since the last reset. It is the time fed to
		/// m_oTimer.
		/// </summary>
		private float m_fTime;

		/// <summary>
		/// Kept in step with m_oRenderTarget by the Effect setter: the render target exists only
		/// while an effect is set.
		/// </summary>
		private Effect m_oEffect;
		private Timer m_oTimer;

		/// <summary>
		/// Starts at Load. Open, Close, Pause, Resume, Update and Loading change it.
		/// </summary>
		private ScreenState m_eState;
		private ScreenCloseMethod m_eCloseMethod;
		/// <summary>
		/// Stays null until a GraphicEngine is known, either from the constructor or from the first
		/// Graphic assignment. It loads from the "Content" root.
		/// </summary>
		private ContentManager m_oLocalContent;
		private GraphicEngine m_oContext;
		private Camera2D m_oActiveCamera2D;
		private ThreadManager m_oThreadManager;

		private List< Camera2D > m_oCameras2D;
		private List< Process2D > m_oProcess2D;
		/// <summary>
		/// Draw order: index 0 is drawn first, so later entries cover it.
		/// </summary>
		private List< Entity2D > m_oEntities;
		/// <summary>
		/// Holds the entities that get Update calls. Membership is decided once, from ToUpdate
		/// right after InitializeObject.
		/// </summary>
		private List< Entity2D > m_oEntitiesToUpdate;
		/// <summary>
		/// Keyed by the lower-cased asset path, so lookups ignore case.
		/// </summary>
		private Dictionary< string, object > m_oRessources;

		private RenderTarget2D m_oRenderTarget;

	#region Events

		/// <summary>
		/// <see cref="Event"/> raise when the <see cref="Screen"/> called its close.
		/// </summary>
		public event EventHandler ScreenClose;

		/// <summary>
		/// <see cref="Event"/> raise when the <see cref="Screen"/> called its closing.
		/// </summary>
		public event EventHandler ScreenClosing;

		/// <summary>
		/// <see cref="Event"/> raise when the <see cref="Screen"/> called its Open.
		/// </summary>
		public event EventHandler ScreenOpen;

		/// <summary>
		/// <see cref="Event"/> raise when the <see cref="Screen"/> called its Opening.
		/// </summary>
		public event EventHandler ScreenOpening;

		/// <summary>
		/// <see cref="Event"/> raise when the <see cref="Screen"/> called its Pause.
		/// </summary>
		public event EventHandler ScreenPause;

		/// <summary>
		/// <see cref="Event"/> raise when the <see cref="Screen"/> called its Resume.
		/// </summary>
		public event EventHandler ScreenResume;
	#endregion

	#region Constructor / Destructor

		/// <summary>
		/// Leaves no engine and no content manager, so Graphic must be set before any resource load
		/// or Effect assignment.
		/// </summary>
		public Screen() : this( null )
		{ }

		public Screen( GraphicEngine p_oGraphic )
		{
			m_oActiveCamera2D = null;
			m_bPopup = false;

			m_bShowAfterLoad = true;
			m_bAutoResetTimer = true;

			m_oContext = p_oGraphic;
			m_oTimer = new Timer();

			m_eState = ScreenState.Load;
			m_eCloseMethod = ScreenCloseMethod.Dispose;

			m_oThreadManager = new ThreadManager();

			m_oCameras2D = new List< Camera2D >();
			m_oRessources = new Dictionary< string, object >();
			m_oProcess2D = new List< Process2D >();
			m_oEntities = new List< Entity2D >();
			m_oEntitiesToUpdate = new List< Entity2D >();
			m_oLocalContent = null;
			m_oEffect = null;
			m_fTime = 0;
			m_oRenderTarget = null;

			if( p_oGraphic != null )
			{
				m_oLocalContent = new ContentManager( m_oContext.Game.Services,
													  "Content" );
			}
		}

		/// <summary>
		/// Disposes the owned timer, render target, content manager, processes, entities and
		/// cameras. Cached resources are only dropped from the dictionary.
		/// </summary>
		public virtual void Dispose()
		{
			m_oContext = null;
			m_oActiveCamera2D = null;

			m_oTimer.Dispose();

			// Releases the render target that the Effect setter made.
			Effect = null;

			m_oRessources.Clear();

			m_oLocalContent.Dispose();

			m_oEntitiesToUpdate.Clear();
			foreach( Process2D Proc in m_oProcess2D )
			{
				Proc.Dispose();
			}
			m_oProcess2D.Clear();

			foreach( Entity2D Entity in m_oEntities )
			{
				Entity.Dispose();
			}
			m_oEntities.Clear();

			foreach( Camera2D Camera in m_oCameras2D )
			{
				Camera.Dispose();
			}

			m_oCameras2D.Clear();
		}
	#endregion

	#region Method

		/// <summary>
		/// An index outside 0..Count-1 is ignored.
		/// </summary>
		public void Camera2DActivate( int p_nIndex )
		{
			if( p_nIndex > -1 && p_nIndex < m_oCameras2D.Count )
			{
				m_oCameras2D[p_nIndex].Active();
			}
		}

		/// <summary>
		/// Removing the active camera leaves the screen with no active camera; no other camera is
		/// picked. The removed camera is not disposed.
		/// </summary>
		public void Camera2DRemove( int p_nIndex )
		{
			if( p_nIndex > -1 && p_nIndex < m_oCameras2D.Count )
			{
				if( m_oCameras2D[p_nIndex].Equals( m_oActiveCamera2D ) )
				{
					m_oActiveCamera2D = null;
				}

				m_oCameras2D.RemoveAt( p_nIndex );
			}
		}

		public void Close()
		{
			Close( m_eCloseMethod );
		}

		/// <summary>
		/// No state check is made, so closing can start from any state. BeforeClosing runs while
		/// the old state still stands, and the screen only reaches Close in a later Update, once
		/// UpdateClosing returns true.
		/// </summary>
		public void Close( ScreenCloseMethod p_eMethod )
		{
			m_eCloseMethod = p_eMethod;

			BeforeClosing();

			m_eState = ScreenState.Closing;
			if( m_bAutoResetTimer )
			{
				m_fTime = 0.0f;
				m_oTimer.Clear();
			}
			if( ScreenClosing != null )
				ScreenClosing( this, EventArgs.Empty );
		}

		/// <summary>
		/// Only the first camera added to an empty list is activated; later ones are just stored.
		/// </summary>
		public Camera2D Camera2DCreate()
		{
			Camera2D oCam = new Camera2D( this );
			m_oCameras2D.Add( oCam );

			if( m_oCameras2D.Count == 1 )
			{
				oCam.Active();
			}

			return oCam;
		}

		public virtual void Draw( float p_fTime )
		{
			if( m_oEffect != null )
			{
				// The back buffer keeps what the screens below drew (the device preserves its
				// contents), while this screen's entities are drawn into the render target.
				Graphic.Device.SetRenderTarget( m_oRenderTarget );
				// Clearing to transparent leaves the pixels that no entity covers see-through when
				// the target is alpha-blended over the back buffer.
				Graphic.Device.Clear( Color.Transparent );
				{
					foreach( Entity2D Entity in m_oEntities )
					{
						Entity.Draw( p_fTime );
					}
				}

				Graphic.Device.SetRenderTarget( null );

				Graphic.SpriteBatch.Begin( SpriteSortMode.Immediate, BlendState.AlphaBlend );

				{
					// Render the scene to the screen, using the currently selected technique (and thus shader)
					foreach( EffectPass Pass in Effect.CurrentTechnique.Passes )
					{
						Pass.Apply();

						Graphic.SpriteBatch.Draw( m_oRenderTarget,
												  new Vector2( 0.0f, 0.0f ),
												  Graphic.ScreenRectangle,
												  Color.White,
												  0.0f,
												  Vector2.Zero,
												  1.0f,
												  SpriteEffects.None,
												  0.0f );
					}
				}

				Graphic.SpriteBatch.End();
			}
			else
			{
				foreach( Entity2D Entity in m_oEntities )
				{
					Entity.Draw( p_fTime );
				}
			}
		}

		/// <summary>
		/// Moves the entity to index 0, so it is drawn first and others cover it. An entity that is
		/// not in the list is still inserted. The update list is left as it is.
		/// </summary>
		public void Entity2DBringToBack( Entity2D p_oEntity )
		{
			m_oEntities.Remove( p_oEntity );
			m_oEntities.Insert( 0, p_oEntity );
		}

		public void Entity2DBringToFront( Entity2D p_oEntity )
		{
			m_oEntities.Remove( p_oEntity );
			m_oEntities.Add( p_oEntity );
		}

		public T Entity2DCreate< T >() where T : Entity2D
		{
			return Entity2DCreate< T >( 0, 0 );
		}

		public T Entity2DCreate< T >( Vector2 p_vPosition ) where T : Entity2D
		{
			return Entity2DCreate< T >( p_vPosition.X, p_vPosition.Y );
		}

		/// <summary>
		/// The type needs a public parameterless constructor. Screen and the position are set
		/// before InitializeObject so that initialization can read them. Changing ToUpdate later
		/// does not move the entity into or out of the update list.
		/// </summary>
		public T Entity2DCreate< T >( float p_fPosX, float p_fPosY ) where T : Entity2D
		{
			T Entity = ( T )Activator.CreateInstance( typeof( T ) );

			Entity.Screen = this;
			Entity.X = p_fPosX;
			Entity.Y = p_fPosY;

			Entity.InitializeObject();

			m_oEntities.Add( Entity );

			if( Entity.ToUpdate )
			{
				m_oEntitiesToUpdate.Add( Entity );
			}

			return Entity;
		}

		public Entity2D Entity2DCreateFromType( Type p_oType )
		{
			return Entity2DCreateFromType( p_oType, 0.0f, 0.0f );
		}

		/// <summary>
		/// p_oType must derive from Entity2D, or the cast throws InvalidCastException.
		/// </summary>
		public Entity2D Entity2DCreateFromType( Type p_oType, float p_fPosX, float p_fPosY )
		{
			Entity2D Entity = ( Entity2D )Activator.CreateInstance( p_oType );

			Entity.Screen = this;

			Entity.X = p_fPosX;
			Entity.Y = p_fPosY;

			Entity.InitializeObject();

			m_oEntities.Add( Entity );

			if( Entity.ToUpdate )
			{
				m_oEntitiesToUpdate.Add( Entity );
			}

			return Entity;
		}

		/// <summary>
		/// Disposes the entity even if it was not in either list.
		/// </summary>
		public void Entity2DRemove( Entity2D p_oEntity )
		{
			m_oEntities.Remove( p_oEntity );
			m_oEntitiesToUpdate.Remove( p_oEntity );
			p_oEntity.Dispose();
		}

		/// <summary>
		/// Uses Entity2D's default comparison, which reorders the draw order.
		/// </summary>
		public void Entity2DSort()
		{
			m_oEntities.Sort();
		}

		/// <summary>
		/// Looks in three places in order: the local cache under the lower-cased key, then the
		/// engine with that key, then a local load. For example, "Textures/Hero" is looked up as
		/// "textures/hero". What the engine returns is not cached here. Asking for a cached path
		/// with a different T throws on the cast.
		/// </summary>
		public T GetRessource< T >( string p_sPath )
		{
			string sKey = p_sPath.ToLower();

			if( m_oRessources.ContainsKey( sKey ) )
			{
				return ( T )m_oRessources[sKey];
			}

			// Falls back to a local load only when the engine-level cache returns null; the load
			// takes the path as given, since content file names may be case-sensitive.
			T Ressource = m_oContext.GetRessource< T >( sKey );
			if( Ressource == null )
			{
				Ressource = LoadRessource< T >( p_sPath );
			}

			return Ressource;
		}

		public virtual void InitializeObject()
		{
		}

		/// <summary>
		/// Returns at once. The background thread does not keep the process alive. Open and its
		/// ScreenOpening event run on that thread.
		/// </summary>
		public void LoadInThread( bool p_bShowAfterLoading )
		{
			this.m_bShowAfterLoad = p_bShowAfterLoading;
			m_eState = ScreenState.Load;

			Thread thInterface;
			thInterface = new Thread( new ThreadStart( Loading ) );
			thInterface.IsBackground = true;
			thInterface.Priority = ThreadPriority.Normal;
			thInterface.Start();
		}

		public T LoadRessource< T >( string p_sPath )
		{
			T Ressource = m_oLocalContent.Load< T >( p_sPath );

			// Effects are never cached, so every GetRessource for an Effect loads it again. For
			// other types, a path loaded again replaces its entry.
			if( typeof( T ) != typeof( Effect ) )
			{
				m_oRessources[p_sPath.ToLower()] = Ressource;
			}

			return Ressource;
		}

		/// <summary>
		/// Acts only from Open; in any other state nothing happens. Resume likewise acts only from
		/// Pause.
		/// </summary>
		public void Pause()
		{
			if( m_eState == ScreenState.Open )
			{
				m_eState = ScreenState.Pause;
				if( ScreenPause != null )
					ScreenPause( this, EventArgs.Empty );
			}
		}

		/// <summary>
		/// Returns the first process bound to p_oRef that is a T, or null.
		/// </summary>
		public T Process2DFind< T >( Entity2D p_oRef ) where T : Process2D
		{
			foreach( Process2D Proc in m_oProcess2D )
			{
				if( Proc.Entity.Equals( p_oRef ) &&
					Proc is T )
				{
					return ( T )Proc;
				}
			}

			return null;
		}

		/// <summary>
		/// Always returns a new list, which is empty when no process matches.
		/// </summary>
		public List< Process2D > Process2DFindMulti( Entity2D p_oRef )
		{
			List< Process2D > Out = new List< Process2D >();

			foreach( Process2D Proc in m_oProcess2D )
			{
				if( Proc.Entity.Equals( p_oRef ) )
				{
					Out.Add( Proc );
				}
			}

			return Out;
		}

		/// <summary>
		/// Does no duplicate check. The process is first updated on the next Update.
		/// </summary>
		public void Process2DStart( Process2D p_oProcess )
		{
			m_oProcess2D.Add( p_oProcess );
		}

		public void Resume()
		{
			if( m_eState == ScreenState.Pause )
			{
				m_eState = ScreenState.Open;
				if( ScreenResume != null )
					ScreenResume( this, EventArgs.Empty );
			}
		}

		/// <summary>
		/// Does no state check. BeforeOpening runs before the state becomes Opening, and Open is
		/// reached in a later Update once UpdateOpening returns true.
		/// </summary>
		public void Open()
		{
			BeforeOpening();

			m_eState = ScreenState.Opening;
			if( ScreenOpening != null )
				ScreenOpening( this, EventArgs.Empty );
		}

		public void Update( float p_fTime )
		{
			m_fTime += p_fTime;

			// Finished processes are disposed and removed on the spot. The i-- keeps the index on
			// the element that moved down: removing at 2 sets i to 1, and the loop then reads the
			// new element at 2.
			for( int i = 0; i < m_oProcess2D.Count; i++ )
			{
				if( !m_oProcess2D[i].Process )
				{
					m_oProcess2D[i].Dispose();
					m_oProcess2D.RemoveAt( i );
					i--;
					continue;
				}

				m_oProcess2D[i].Update( p_fTime );
			}

			// An entity's Update must not create or remove updatable entities, because changing
			// this list during the foreach throws.
			foreach( Entity2D Entity in m_oEntitiesToUpdate )
			{
				Entity.Update( p_fTime );
			}

			// The timer is ticked with the same accumulated time twice, once before the state step
			// with false and once after it with true.
			m_oTimer.Update( m_fTime, false );

			// UpdateClosing and UpdateOpening are polled every frame until they return true. Every
			// other state, Pause and None included, runs UpdateOpen.
			if( m_eState == ScreenState.Closing )
			{
				if( UpdateClosing( p_fTime ) )
				{
					BeforeClose();
					// Close is the end state; no further events fire until Open or Close is called
					// again.
					m_eState = ScreenState.Close;
					if( ScreenClose != null )
						ScreenClose( this, EventArgs.Empty );
				}
			}
			else if( m_eState == ScreenState.Opening )
			{
				if( UpdateOpening( p_fTime ) )
				{
					// The reset happens before BeforeOpen, so time spent open is counted from
					// zero.
					if( m_bAutoResetTimer )
					{
						m_fTime = 0.0f;
						m_oTimer.Clear();
					}
					BeforeOpen();
					m_eState = ScreenState.Open;
					if( ScreenOpen != null )
						ScreenOpen( this, EventArgs.Empty );
				}
			}
			else
			{
				UpdateOpen( p_fTime );
			}

			m_oTimer.Update( m_fTime, true );

			ThreadManager.SyncPoint();
		}

		#region Virtual Methods
		protected virtual void BeforeClose() { }

		protected virtual void BeforeClosing() { }

		protected virtual void BeforeOpen() { }

		protected virtual void BeforeOpening() { }

		protected virtual void LoadContent() { }

		protected virtual void LoadLogic() { }

		protected virtual void UpdateOpen( float p_fTime ) { }

		/// <summary>
		/// The default true makes opening and closing complete on their first Update.
		/// </summary>
		protected virtual bool UpdateOpening( float p_fTime ) { return ( true ); }

		protected virtual bool UpdateClosing( float p_fTime ) { return ( true ); }
		#endregion

		#endregion

		#region Private Methods

		/// <summary>
		/// Runs on the LoadInThread thread. State None means loaded but not shown.
		/// </summary>
		private void Loading()
		{
			LoadContent();
			LoadLogic();

			m_eState = ScreenState.None;

			if( m_bShowAfterLoad )
			{
				Open();
			}
		}
		#endregion

	#region Properties

		public bool AutoResetTimer
		{
			get { return ( m_bAutoResetTimer ); }
			set { m_bAutoResetTimer = value; }
		}

		/// <summary>
		/// The setter ignores values that are not in this screen's camera list, null included.
		/// </summary>
		public Camera2D Camera2D
		{
			get { return ( m_oActiveCamera2D ); }
			set
			{
				if( m_oCameras2D.Contains( value ) )
				{
					m_oActiveCamera2D = value;
				}
			}
		}

		public ScreenCloseMethod CloseMethod
		{
			get { return ( m_eCloseMethod ); }
			set { m_eCloseMethod = value; }
		}

		/// <summary>
		/// A render target is made only when none exists, sized to the screen at that moment, so
		/// swapping one effect for another reuses it. Graphic must be set before assigning a
		/// non-null effect.
		/// </summary>
		public Effect Effect
		{
			get { return ( m_oEffect ); }
			set
			{
				m_oEffect = value;

				if( ( m_oEffect != null ) &&
					( m_oRenderTarget == null ) )
				{
					m_oRenderTarget = new RenderTarget2D( Graphic.Device,
														  Convert.ToInt32( Graphic.ScreenWidth ), 
														  Convert.ToInt32( Graphic.ScreenHeight ),
														  false,
														  Graphic.Device.PresentationParameters.BackBufferFormat,
														  DepthFormat.None );
				}
				else if( ( m_oEffect == null ) && 
						 ( m_oRenderTarget != null ) )
				{
					m_oRenderTarget.Dispose();
					m_oRenderTarget = null;
				}
			}
		}

		/// <summary>
		/// The content manager is created only once, so a later engine swap keeps the first
		/// manager.
		/// </summary>
		public GraphicEngine Graphic
		{
			get { return ( m_oContext ); }
			set
			{
				m_oContext = value;

				if( m_oLocalContent == null )
				{
					m_oLocalContent = new ContentManager( m_oContext.Game.Services, "Content" );
				}
			}
		}

		public bool IsPopup
		{
			get { return ( m_bPopup ); }
			set { m_bPopup = value; }
		}

		public ScreenState State
		{
			get { return ( m_eState ); }
		}

		protected ThreadManager ThreadManager
		{
			get { return ( m_oThreadManager ); }
		}

		protected float Time
		{
			get { return ( m_fTime ); }
			set { m_fTime = value; }
		}

		protected Timer Timer
		{
			get { return ( m_oTimer ); }
		}
		#endregion
	}
}
