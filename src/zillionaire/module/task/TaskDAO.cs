/*
 * Holds the player's task and album progress collections. Each is created empty on first read and
 * re-created if set to null, so the getters never return null. It also filters album ids by
 * quality and pages through HeroCardModule's hero ids for a quality.
 */
using System.Collections.Generic;

using com.anticheattoolkit;
using Thrift.Collections;
using zillionaire.module.herocard;
using LitJson;
using config;

namespace zillionaire.module.task
{
		public class TaskDAO
		{
			public TaskDAO()
			{

			}
			
			THashSet<string> albumConfigId ;
			public THashSet<string> AlbumConfigId {
				get{
					if(albumConfigId==null){
						albumConfigId = new THashSet<string>();
					}
					return albumConfigId;
				}
				set{
					this.albumConfigId = value;
				}
			}
			
			Dictionary<int, int> albumedCounter;
			public Dictionary<int, int> AlbumedCounter {
				get{ 
					if(albumedCounter==null){
						albumedCounter = new Dictionary<int, int>();
					}
					return albumedCounter; }
				set{ albumedCounter = value; }
			}
			
			/// <summary>
			/// Looks up each id of AlbumConfigId in Config's album table and keeps those of the
			/// given quality, in the set's enumeration order.
			/// </summary>
			public List<string> GetAlbumQualityConfigId(int quality){
				List<string> idList = new List<string>();
				foreach(string id in AlbumConfigId){
					if(Config.Instance().GetAlbumConfig(id).Quality == quality){
						idList.Add(id);
					}
				}
				return idList;
			}

			/// <summary>
			/// page is 1-based. Example: 25 ids, page 3 and countPerPage 10 give start 20 and end
			/// min(30, 25) = 25, so five ids. A page past the end yields an empty list. Page 0
			/// makes the start negative, and indexing throws ArgumentOutOfRangeException.
			/// </summary>
			public List<string> GetQualityConfigListByPage(int quality, int page, int countPerPage)
			{
				List<string> configIdList = HeroCardModule.Instance().GetInitQualityHeroList(quality);
				int listStart = (page - 1) * countPerPage;
				int listEnd = (page * countPerPage) > configIdList.Count ?
					configIdList.Count :
					(page * countPerPage);

				List<string> idList = new List<string>();

				for (int i = listStart; i < listEnd; i++)
				{
					idList.Add(configIdList[i]);
				}

				return idList;
			}
			
			Dictionary<int,int> finishedTaskCounter ;
			public Dictionary<int, int> FinishedTaskCounter {
				get{ 
					if(finishedTaskCounter==null){
						finishedTaskCounter = new Dictionary<int, int>();
					}
					return finishedTaskCounter; }
				set{ 
					finishedTaskCounter = value; }
			}
			
			THashSet<string> finishedTasks;
			public THashSet<string> FinishedTasks {
				get{ 
					if(finishedTasks==null){
						finishedTasks = new THashSet<string>();
					}
					return finishedTasks; }
				set{ finishedTasks = value; }
			}
			
			Dictionary<int,Dictionary<string,int>> recordedTasks;
			public Dictionary<int, Dictionary<string,int>> RecordedTasks {
				get{
					if(recordedTasks==null){
						recordedTasks = new Dictionary<int, Dictionary<string, int>>();
					}
					return recordedTasks; }
				set{ recordedTasks = value; }
			}
			
			
		}
}
