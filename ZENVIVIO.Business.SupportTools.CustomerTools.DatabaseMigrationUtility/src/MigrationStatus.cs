/*
 * Holds the progress counters of a migration so that worker code can update them while a bound UI
 * reads them from another thread. Every setter stores its value under one shared lock and then
 * raises PropertyChanged with the property's name. ProgressPosition has no setter. It is
 * recomputed only when EstimatedRemainingTime is read, so a caller must read that property to
 * refresh it. Setup rows fill positions 0 to 25 and agents fill 25 to 100.
 */
using System.ComponentModel;

namespace ZENVIVIO.Business.SupportTools.CustomerTools.DatabaseMigrationUtility
{
   public class MigrationStatus : INotifyPropertyChanged
   {
      public event PropertyChangedEventHandler PropertyChanged;

      protected void OnPropertyChanged(string propertyName)
      {
         // Copying the delegate to a local means the null check and the call use the same handler
         // list, even if a handler is removed in between.
         var handler = PropertyChanged;
         if (handler != null)
         {
            handler(this, new PropertyChangedEventArgs(propertyName));
         }
      }

      /// <summary>
      /// One lock guards every field, so EstimatedRemainingTime sees the counts and the start time
      /// from one consistent moment.
      /// </summary>
      object _syncRoot = new object();

      private int _progressPosition;
      public int ProgressPosition
      {
         get
         {
            lock (_syncRoot)
            {
               return _progressPosition;
            }
         }
      }

      private System.DateTime _migrateReportingStartedAt;
      public System.DateTime MigrateReportingStartedAt
      {
         get
         {
            lock (_syncRoot)
            {
               return _migrateReportingStartedAt;
            }
         }
         set
         {
            lock (_syncRoot)
            {
               _migrateReportingStartedAt = value;
            }
            // The event is raised after the lock is released, so handlers run without holding it.
            OnPropertyChanged("MigrateReportingStartedAt");
         }
      }


      private bool _migratingOfAgentsStarted = false;
      public bool MigratingOfAgentsStarted
      {
         get
         {
            lock (_syncRoot)
            {
               return _migratingOfAgentsStarted;
            }
         }
         set
         {
            lock (_syncRoot)
            {
               _migratingOfAgentsStarted = value;
            }
            OnPropertyChanged("MigratingOfAgentsStarted");
         }
      }

      private int _numberOfMigratedAgents = 0;
      public int NumberOfMigratedAgents
      {
         get
         {
            lock (_syncRoot)
            {
               return _numberOfMigratedAgents;
            }
         }
         set
         {
            lock (_syncRoot)
            {
               _numberOfMigratedAgents = value;
            }
            OnPropertyChanged("NumberOfMigratedAgents");
         }
      }


      private int _totalAgentsToMigrate = 0;
      public int TotalAgentsToMigrate
      {
         get
         {
            lock (_syncRoot)
            {
               return _totalAgentsToMigrate;
            }
         }
         set
         {
            lock (_syncRoot)
            {
               _totalAgentsToMigrate = value;
            }
            OnPropertyChanged("TotalAgentsToMigrate");
         }
      }


      public System.TimeSpan? EstimatedRemainingTime
      {
         get
         {
            lock (_syncRoot)
            {
               System.TimeSpan? time = null;
               // These three conditions keep the divisions below from dividing by zero. When
               // neither branch applies, the result is null and ProgressPosition keeps its last
               // value.
               if (_migratingOfAgentsStarted == true && _totalAgentsToMigrate > 0 && _numberOfMigratedAgents > 0)
               {
                  long thisMoment = System.DateTime.Now.Ticks;
                  long difference = thisMoment - _migrateReportingStartedAt.Ticks;

                  // The integer division happens first and one tick is added afterwards: 1000
                  // elapsed ticks over 4 agents gives 251 ticks per agent.
                  double averageTicksPerMigrationTask = difference / _numberOfMigratedAgents + 1;
                  int remainingTasks = _totalAgentsToMigrate - _numberOfMigratedAgents;
                  time = new System.TimeSpan((long)averageTicksPerMigrationTask * remainingTasks);

                  // Agents map onto 25 to 100: with 30 of 120 migrated, 30*75/120 gives 18, plus
                  // 25 makes 43.
                  _progressPosition = (_numberOfMigratedAgents * 75 / _totalAgentsToMigrate) + 25;
               }
               else if (_totalNumberOfSetupRowsToMigrate > 0 && _numberOfMigratedSetupRows > 0)
               {
                  // Setup rows map onto 0 to 25, and the estimated time stays null during this
                  // phase.
                  _progressPosition = _numberOfMigratedSetupRows * 25 / _totalNumberOfSetupRowsToMigrate;
               }
               return time;
            }
         }
      }

 
      private int _totalNumberOfSetupRowsToMigrate;
      public int TotalNumberOfSetupRowsToMigrate
      {
         get
         {
            lock (_syncRoot)
            {
               return _totalNumberOfSetupRowsToMigrate;
            }
         }
         set
         {
            lock (_syncRoot)
            {
               _totalNumberOfSetupRowsToMigrate = value;
            }
            OnPropertyChanged("TotalNumberOfSetupRowsToMigrate");
         }
      }

      private int _numberOfMigratedSetupRows;
      public int SetupRowsMigrated
      {
         get
         {
            lock (_syncRoot)
            {
               return _numberOfMigratedSetupRows;
            }
         }
         set
         {
            lock (_syncRoot)
            {
               _numberOfMigratedSetupRows = value;
            }
            OnPropertyChanged("SetupRowsMigrated");
         }
      }
   }
}
