/*
 * Builds the filtered, sorted list of notes to show for one player at a table. The constructor
 * creates a NoteCache that supplies the raw notes and subscribes to its load event, then starts an
 * hourly dispatcher timer. GetCaddyNotes turns the table description (game name, seat count,
 * tournament number) into a game type, size and table type. It then pulls the player's notes from
 * the cache, sorts them, narrows them with a series of filters, and caps and re-sorts the result.
 * Any exception yields an empty list and an error message carrying a progress checkpoint, and the
 * caller's thread culture is restored on every path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using RennoRio.Business;
using RennoRio.Business.Database;

namespace NoteCaddy.Business
{
	public partial class PlayerNotes
	{
		#region Properties
		
		public NoteCache NoteCache {get;set;}
		
		#endregion
		
		public event EventHandler<PlayerNotesLoadedEventArgs> playerNotesLoaded;
		
		public PlayerNotes(CaddyModel model)
		{
			this.model = model;
			playerTableNoteLock = new Object();
			playerTableNotes = new List<PlayerTableNote>();
			// A DispatcherTimer raises Tick on the Dispatcher of the thread that creates it, so
			// the hourly clear runs on the constructing thread's dispatcher.
			tmrClearPlayerTableNotes = new DispatcherTimer();
			
		    tmrClearPlayerTableNotes.Interval = new TimeSpan(0,1,0,0,0); // Every hour
			tmrClearPlayerTableNotes.Tick += new EventHandler(tmrClearPlayerTableNotes_Tick);
			tmrClearPlayerTableNotes.Start();
			
			NoteCache = new NoteCache(model);
			NoteCache.playerNotesLoaded += NoteCache_playerNotesLoaded;
		}
		
		public List<NoteDetails> GetCaddyNotes(string databaseName, int playerID, string pokerGameType, int numberOfPlayers, string tourneyNumber, bool isImmediate, bool isCritical, bool isAllowHoldem, bool isAllowOmaha, int averageStackSize, int upperLimit)
		{
			// Saved so the finally block can put the caller's culture back after the en-US
			// override below.
			var threadCultureInfo = Thread.CurrentThread.CurrentCulture;
			// Checkpoint reported in the error message. For example, if no database matches the
			// name, First throws after progress is set to 1, and the log reads "progress: 1".
			int progress = 0;
			
			try
			{
				if (model.Settings.EnableLogging)
					{Logger.WriteLog("Getting notes for player ID: " + playerID);}
				
				// Culture-sensitive formatting and parsing done while the notes are built use
				// en-US, whatever the user's settings are.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
	           
				// These are the defaults when nothing in the arguments overrides them: Holdem,
				// short-handed, ring.
				var gameType = GameTypes.Holdem;
				var gameSize = GameSizes.ShortHanded;
				var tableType = TableTypes.Ring;
				
	           // The check ignores case, so a name such as "PL Omaha" selects Omaha. A null name
	           // throws and ends in the catch with an empty list.
	           if (pokerGameType.ToLower().Contains("omaha"))
	           {
	           		gameType = GameTypes.Omaha;
	           }
	           
	           // 0 players means any size, 7 or more is multiway. Every other count, heads-up too (as
	           // the note processor files those notes), stays short-handed.
	           if (numberOfPlayers == 0)
	           {
	           		gameSize = GameSizes.Any;
	           }
	           else if (numberOfPlayers > 6)
	           {
	           		gameSize = GameSizes.Multiway;
	           }
	           else if (numberOfPlayers == 2)
	           {
	           		gameSize = GameSizes.ShortHanded;
	           }
	           
	           // Any non-empty tournament number sets Tournament, "-1" included. That value
	           // instead turns off the table-type filter further down.
	           if (!String.IsNullOrEmpty(tourneyNumber))
	           {
	           		tableType = TableTypes.Tournament;
	           }
	           
	            progress = 1;

			    // The name comparison ignores case. First throws when nothing matches, so an
			    // unknown database returns an empty list through the catch.
			    var database = model.Databases.First(d => d.DbName.ToLower() == databaseName.ToLower());
			    
			    progress = 2;
			    
			 	// This is an exact type comparison, so subclasses of Hm2Postgre also get an empty
			 	// list.
			 	if (database.GetType() != typeof(Hm2Postgre))
					return new List<NoteDetails>();
				
	            progress = 3;
	            
	            var playerNotes = new List<NoteDetails>();
				
				 playerNotes = NoteCache.GetPlayerNotes(playerID, database);
	            
	            if (model.Settings.EnableLogging)
					{Logger.WriteLog("raw count: " + playerNotes.Count);}
				
	            if (model.Settings.EnableLogging)
					{foreach (var playerNote in playerNotes){Logger.WriteLog("found: " + playerNote.ToString() + " gametype: " + playerNote.GameType + " game size: " + playerNote.GameSize + " table type: " + playerNote.TableType);}}

				progress = 6;
								
				// An upperLimit of 9999 or more means no cap. The cap applies only after the
				// filters, so notes that would match are not dropped before them.
				if (upperLimit < 9999)
				{
					playerNotes = new List<NoteDetails>(GetTruncSortedNotes(playerNotes).ToArray());
				
	 	        	progress = 7;
	 			
	 	        	playerNotes = GetSortedNotes(playerNotes);
	 	        	
	 	        	progress = 8;
	 	        }
	            else
	            {
	            		playerNotes = GetSortedNotes(playerNotes);
	            		
	            		progress = 9;
	            }
	            
	            if (model.Settings.EnableLogging)
					{Logger.WriteLog("raw count 2: " + playerNotes.Count);}
				
				// Display flags are set on every note before the filters run, then set again on
				// the final list at the end.
				foreach (var playerNote in playerNotes)
	            {
	            		playerNote.ShowPercentage = model.Settings.IsShowPercentage;
	            		
	            		progress = 10;
	            		
	            		playerNote.ShowPrefix = true;
	            		
	            		progress = 11;
	            		
	            		playerNote.ShowOpportunities = playerNote.Definition.IsShowOpportunities;
	            		
	            		progress = 12;
	            }
	            
	            if (isCritical)
	            {
	            		progress = 13;
	            		
	            		// In critical mode, only notes flagged IsCritical remain.
	            		playerNotes = new List<NoteDetails>(playerNotes.Where(n => n.IsCritical));
	            		
	            		progress = 14;
	            }
	            
	            if (model.Settings.EnableLogging)
					{Logger.WriteLog("raw count 3: " + playerNotes.Count);}
				
	            if (!isAllowHoldem)
	            {
	            		progress = 15;
	            		
	            		// When Holdem is not allowed, Holdem notes stay only if their definition
	            		// ID, as a string, passes the In check against model.FreeDefinitions.
	            		// Omaha is handled the same way below.
	            		playerNotes = new List<NoteDetails>(playerNotes.Where(n => n.GameType != GameTypes.Holdem || n.Definition.ID.ToString().In(model.FreeDefinitions.ToArray())));
	            		
	            		progress = 16;
	            }
	            
	            if (!isAllowOmaha)
	            {
	            		progress = 17;
	            		
	            		playerNotes = new List<NoteDetails>(playerNotes.Where(n => n.GameType != GameTypes.Omaha || n.Definition.ID.ToString().In(model.FreeDefinitions.ToArray())));
	            		
	            		progress = 18;
	            }
	            
	            if (model.Settings.EnableLogging)
					{Logger.WriteLog("raw count 4: " + playerNotes.Count);Logger.WriteLog("pokergametype: " + pokerGameType);Logger.WriteLog("gameType: " + gameType);Logger.WriteLog("gameSize: " + gameSize);}
				
				// A pokerGameType of "-1" turns this filter off. Otherwise a note's game type must
				// equal the one derived from the name.
				playerNotes = new List<NoteDetails>(playerNotes.Where(n => pokerGameType == "-1" || n.GameType == gameType));
				
	            if (model.Settings.EnableLogging)
					{Logger.WriteLog("raw count 5: " + playerNotes.Count);}
				
				// A note passes if its size equals the table's, if the note is marked Any, or if
				// the table is Any because it has 0 players.
				playerNotes = new List<NoteDetails>(playerNotes.Where(n => n.GameSize == gameSize || n.GameSize == GameSizes.Any || gameSize == GameSizes.Any));
				
	            if (model.Settings.EnableLogging)
					{Logger.WriteLog("raw count 6: " + playerNotes.Count);}
				
				// Unless the tournament number is "-1", ring notes show only at ring tables and
				// tournament notes only at tournament tables.
				playerNotes = new List<NoteDetails>(playerNotes.Where(n => n.TableType == tableType || tourneyNumber == "-1"));
				
	            if (model.Settings.EnableLogging)
					{Logger.WriteLog("raw count 7: " + playerNotes.Count);}
				
	            // A zero bound means unbounded, and a zero average stack turns the check off. For
	            // example, a note with range 20 to 40 at an average stack of 50 passes the minimum
	            // check but fails the maximum, since 40 >= 50 is false.
	            playerNotes = new List<NoteDetails>(playerNotes.Where(n => n.MinimumAverageStackRange == 0 || averageStackSize == 0 || n.MinimumAverageStackRange <= averageStackSize));
	            playerNotes = new List<NoteDetails>(playerNotes.Where(n => n.MaximumAverageStackRange == 0 || averageStackSize == 0 || n.MaximumAverageStackRange >= averageStackSize));
	            
	            // The player range works the same way. For example, a note limited to 3 to 6
	            // players is dropped at a 9-player table, and kept at any table when
	            // numberOfPlayers is 0.
	            playerNotes = new List<NoteDetails>(playerNotes.Where(n => n.MinimumPlayerRange == 0 || numberOfPlayers == 0 || n.MinimumPlayerRange <= numberOfPlayers));
	            playerNotes = new List<NoteDetails>(playerNotes.Where(n => n.MaximumPlayerRange == 0 || numberOfPlayers == 0 || n.MaximumPlayerRange >= numberOfPlayers));

	            if (model.Settings.EnableLogging)
					{Logger.WriteLog("raw count 8: " + playerNotes.Count);}
				
	            if (upperLimit < 9999)
				{
					// Take keeps the first upperLimit notes in GetTruncSortedNotes order, and the
					// survivors are then re-sorted. For example, 12 notes with a limit of 5 leave
					// 5. A limit of 0 or less leaves none.
					playerNotes = new List<NoteDetails>(GetTruncSortedNotes(playerNotes).Take(upperLimit).ToArray());
				
	 	        	playerNotes = GetSortedNotes(playerNotes);
	 	        }
	            else
	            {
	            		playerNotes = GetSortedNotes(playerNotes);
	            }
	            
	            foreach (var playerNote in playerNotes)
	            {
	            		playerNote.ShowPercentage = model.Settings.IsShowPercentage;
	            		playerNote.ShowPrefix = true;
	            		playerNote.ShowOpportunities = playerNote.Definition.IsShowOpportunities;
	            }
	            
	            if (model.Settings.EnableLogging)
				{
					foreach (var playerNote in playerNotes)
		            {
		            		Logger.WriteLog("returning: " + playerNote.ToString());
	                     }
				}
				
	            return playerNotes;
			}
			catch (Exception ex)
			{
				// The failure is both logged and raised as an error, and the caller receives an
				// empty list instead of the exception.
				GlobalController.RequestGlobalLog("pulling player notes for hem: " + ex.Message + " progress: " + progress);
 				GlobalController.ErrorOccurred("pulling player notes for hem: " + ex.Message + " progress: " + progress);
 				return new List<NoteDetails>();
			}
			finally
			{
				// This runs on the normal return, on the early empty returns and after the catch
				// alike.
				Thread.CurrentThread.CurrentCulture = threadCultureInfo;
			}
		}
	}
}
