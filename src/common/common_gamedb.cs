/*
 * Provides shared helpers: a test for pack rewards in a ranking reward list, and a static logger
 * that forwards formatted text to the installed log_interface. It also holds a locked queue-based
 * pool of recyclable objects, a singleton holder, time-window and time-zone helpers, and a UTC
 * frame timer. The logger drops every call until initialize installs a non-null interface, and
 * again after finalize. The pool and frame_timer report through that logger, so their messages are
 * lost before initialization.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;


namespace common {
	public static class RankingRewardExtension {
		/// <summary>
		/// Returns true at the first entry whose RewardType lies in BasicPack..AcePack (8–11).
		/// LegendPack 12 falls outside, an empty list gives false, and a null list throws when
		/// foreach starts.
		/// </summary>
		public static bool IsIncludedGachaReward( this List<GDS_RankingReward> list ) {
			foreach( var each in list ) {
				if( GDE_RewardType.GDE_RT_BasicPack <= each.RewardType && each.RewardType <= GDE_RewardType.GDE_RT_AcePack ) {
					return true;
				}
			}
            return false;
        }
	}
}

namespace common {
	public class log
	{
		public static bool  isinitialized()
		{ return _interface == null ? false : true; }
		
		public static void  initialize( log_interface val )
		{ _interface = val; }
		
		public static void  finalize()
		{ _interface = null; }
		
		// =====================================================================
		
		public static void  debug( string val, params object[] args )
		{
			if( _interface == null ) return;
			_interface.debug( string.Format( val, args ) );
		}
		
		/// <summary>
		/// Unlike the params overloads, this one skips string.Format, so braces in val are written
		/// out unchanged.
		/// </summary>
		public static void  debug( string val )
		{
			if( _interface == null ) return;
			_interface.debug( val );
		}
		
		public static void  info( string val, params object[] args)
		{
			if( _interface == null ) return;
			_interface.info( string.Format( val, args ) );
		}
		
		public static void  warn( string val, params object[] args)
		{
			if( _interface == null ) return;
			_interface.warn( string.Format( val, args ) );
		}
		
		public static void  error( string val, params object[] args)
		{
			if( _interface == null ) return;
			
			// Frames are appended before formatting, so args still fill the placeholders written
			// in val.
			val = stack_frame( val );
			
			_interface.error( string.Format( val, args ) );
		}
		
		public static void  fatal( string val, params object[] args )
		{
			if( _interface == null ) return;
			
			val = stack_frame( val );
			
			_interface.fatal( string.Format( val, args ) );
		}
		
		public static void  exception( string val, params object[] args )
		{
			if( _interface == null ) return;
			
			val = stack_frame( val, 10 );
			
			_interface.exception( string.Format( val, args ) );
		}
		
		// stack trace
		private static string stack_frame( string val, int depth = 3 )
		{
			// Frame 0 is stack_frame itself and frame 1 is the public logging method, so with the
			// default depth of 3 only the third line names the caller; exception asks for 10.
			// Passing true requests file and line, which come back empty or 0 without debug
			// symbols.
			System.Diagnostics.StackTrace stackTrace 	= new System.Diagnostics.StackTrace( true );
			string 	space	= " ";
			
			for( int i = 0, cnt = Math.Min(stackTrace.FrameCount, depth); i < cnt; ++i ) {
				System.Diagnostics.StackFrame callerFrame = stackTrace.GetFrame(i);
				
				val += System.Environment.NewLine;
				val += string.Format(
						 "{0} method[{1}] file[{2}]  line[{3}]"
						, space
						, callerFrame.GetMethod()
						, callerFrame.GetFileName()
						, callerFrame.GetFileLineNumber()
				);
				
				// Each further frame is indented by one more space.
				space += " ";
			}
			
			return val;
		}
		
		
		private static log_interface	_interface = null;
	}
}

namespace common.util
{
	public static class convert
	{
		/// <summary>
		/// Every number gets a trailing comma, so {1, 2, 3} gives "1,2,3," and an empty array gives
		/// an empty string.
		/// </summary>
		public static string ConvertIntArrayToString( int[] array )
		{
			System.Text.StringBuilder strbld = new System.Text.StringBuilder();
			foreach ( int integer in array )
			{
				strbld.Append( integer.ToString() );
			    strbld.Append( ',' );
			}
			return strbld.ToString();
		}
	}


	public class object_pool<T> 
	{
		// =====================================================================
		private Queue<T>	m_pool		= new Queue<T>();
		private System.Object m_lock 	= new System.Object();
		
		private uint m_pool_extend_factor = 0;

		/// <summary>
		/// An init_count of 0 still creates one object.
		/// </summary>
		public object_pool( uint init_count = 1, uint pool_extend_factor = 10 )
		{
			m_pool_extend_factor = pool_extend_factor;
			create( Math.Max(1, init_count) );
		}

		// create
		private bool create( uint count )
		{
			// When T lacks irecyclable, nothing is created and false is returned; the check
			// matches the interface by its simple name.
			if( !is_create_t() ) return false;
			
			lock( m_lock ){
				for( int i = 0; i < count; i++ ){	// 미리 만들어 놓는다.
					// Activator.CreateInstance<T> needs a public parameterless constructor and
					// throws otherwise.
					m_pool.Enqueue( Activator.CreateInstance<T>() );
				}
			}
			
			log.info( "{0} type objects created | amount[{1}]", typeof(T).Name, m_pool.Count );
			
			return true;
		}
		
		public T acquire()
		{
			T instance;
			
			lock( m_lock ){
				// pool is empty
				if( m_pool.Count == 0 ){
					// The lock is re-entrant, so create can take it again here. A failed create
					// returns default(T), which is null for reference types. With an extend factor
					// of 0, create succeeds but adds nothing, and Dequeue then throws on the empty
					// queue.
					if( !create( m_pool_extend_factor ) ){
						return default(T);
					}
				}
				
				// pool has enough instances
				instance = m_pool.Dequeue();
			}

			return instance;
		}
		
		public bool release( T instance ){
			lock( m_lock ){
				// An instance that isn't irecyclable throws here. recycle runs before the instance
				// is queued again, and releasing one instance twice queues it twice.
				irecyclable cls = (irecyclable)instance;
				cls.recycle();
				
				m_pool.Enqueue( instance );
			}
			
			return true;
		}
		
		private bool is_create_t()
		{
			return typeof(T).GetInterface( typeof(irecyclable).Name ) != null;
		}
	}
}

namespace common.util
{
	public class singleton< T > where T : class , new()
	{
		// =====================================================================
		public static T instance {
			get;
			private set;
		}	

		/// <summary>
		/// Runs once per closed type, before the first use of instance.
		/// </summary>
		static singleton() {
			if( instance == null ) {
				instance = new T();
			}
		}
		
		// =====================================================================
		public virtual void clear() {
			// Replaces the shared instance; references taken earlier still point at the old
			// object.
			instance = null;
			instance = new T();
		}
	}
}

namespace common.util
{
	public static class time
	{
		static public bool expired( DateTime start, DateTime end, DateTime now, bool convert_to_local_time = false )
		{
			if( convert_to_local_time ) {
				start 	= start.ToLocalTime();
				end 	= end.ToLocalTime();
				now 	= now.ToLocalTime();
			}
			
			// The bounds count as inside: with start 10:00 and end 12:00, a now of 12:00 returns
			// false and 12:01 returns true.
			return now < start || now > end;
		}
		
		static public DateTime convert_utc_to_timezone( DateTime utc, string timezone_id = "Korea Standard Time" )
		{
			// An id not found on the system throws TimeZoneNotFoundException.
			TimeZoneInfo timezone 		= TimeZoneInfo.FindSystemTimeZoneById( timezone_id );
			DateTime 	dt_converted 	= TimeZoneInfo.ConvertTimeFromUtc( utc, timezone );
			return dt_converted;
		}
	}
}

namespace common.util
{
	public class frame_timer
	{
		// =====================================================================
		private DateTime	start_date 			= DateTime.MinValue;
		private DateTime	last_frame_date 	= DateTime.MinValue;
		private float		delta_time			= 0;
		private int	frame_count				= 0;
		private bool		started				= false;
		
		/// <summary>
		/// Holds the UTC time of the last update, or DateTime.MinValue before the first one.
		/// </summary>
		public DateTime	CurrentGameTime {
			get { return last_frame_date; }
		}
		
		public frame_timer()
		{}
		
		public void start() 
		{
			if( started ) {
				log.warn("timer already has been started");
				return;
			}
			
			start_date	= DateTime.UtcNow;
			started		= true;
		}
		
		public void stop()
		{
			if( !started ) return;
			
			started 			= false;
			
			// delta_time is not reset here, so delta() still returns the last value after stop.
			start_date			= DateTime.MinValue;
			last_frame_date	 	= DateTime.MinValue;
			frame_count			= 0;
		}
		
		public void update() 
		{
			if( !started ) {
				log.warn("timer already has been stopped");
				return;
			}
			
			// The first update after start reports a delta of 0 rather than the time since start.
			if( last_frame_date == DateTime.MinValue ) {	// first time invocation
				delta_time = 0;
			} else {
				delta_time		= (float)(DateTime.UtcNow - last_frame_date).TotalSeconds;
			}
			
			last_frame_date = DateTime.UtcNow;
			++frame_count;
		}
		
		// retrieval
		public float delta()
		{
			return delta_time;
		}
		
		public float elapsed()
		{
			// Before start, start_date is DateTime.MinValue, so the result is the time since year
			// 1.
			return (float)((float)(DateTime.UtcNow - start_date).TotalSeconds);
		}
		
		public long elapsed_tick()
		{
			return (DateTime.UtcNow - start_date).Ticks;
		}
	}
}
