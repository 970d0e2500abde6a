/*
 * Builds per-currency views of the mall configuration by filtering Config's mall entries on their
 * Type string.
 */
using System;
using System.Collections.Generic;

using config;
using protocol;
using Thrift.Collections;
using com.anticheattoolkit;


namespace zillionaire.module.shop
{
		public class ShopDAO
		{
			public ShopDAO()
			{
			}
			
			public Dictionary<string,MallConfig> GetGoldMall(){
				return GetMall("GOLD");
			}
			
			public Dictionary<string,MallConfig> GetDiamondMall(){
				return GetMall("DIAMOND");	
			}
			
			public Dictionary<string,MallConfig> GetCloverMall(){
				return GetMall("ACTIONPOINT");	
			}
			
			public Dictionary<string,MallConfig> GetCardMall(){
				return GetMall("HEROCARD");	
			}
			
			/// <summary>
			/// Returns a new dictionary on each call, keyed by config Id. Equals is an exact,
			/// case-sensitive match, and two matching entries with the same Id make Add throw
			/// ArgumentException.
			/// </summary>
			private Dictionary<string,MallConfig> GetMall(string type){
				Dictionary<string,MallConfig> mall = new Dictionary<string, MallConfig>();
				foreach(MallConfig config in Config.Instance().MallMap.ConfigMap.Values){
					if(config.Type.Equals(type)){
						mall.Add(config.Id,config);
					}
				}
				return mall;
			}
			

		}
}
