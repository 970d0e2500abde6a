/*
 * Holds the player's hero cards and builds filtered views over them for card screens: absorb
 * candidates, cards by quality, cards missing from the album, and ability sums. After LoadData the
 * list is the one held by UserDTO.HeroList. Most filters skip the player's own hero
 * (MySelfDAO.HeroId) and the card held as HeroCardModule's MainId, and classify cards through
 * BaseHeroConfig, where Type -1 marks an experience card. Album lookups map a hero config id to an
 * AlbumMap key by scanning the whole map. AddHero and DeleteHero also update HeroCardModule's
 * new-card count and its saved embeddable-card info, so card changes should go through them.
 */
using System;
using UnityEngine;
using mobage;
using System.Collections.Generic;
using protocol;
using config;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using Priority_Queue;

namespace zillionaire.module.herocard
{
	public class HeroDAO
	{
        private List<HeroDTO> heroDTOList;

		public HeroDAO()
		{
		}
        
        public void LoadData(UserDTO userData) 
        {
            heroDTOList = userData.HeroList;
        }
        
        public List<HeroDTO> HeroDTOList { get{return heroDTOList;} }
    
        /// <summary>
        /// 卡牌列表中不包括配置卡牌和主卡牌
        /// </summary>
        public List<HeroDTO> GetHeroListExceptMyself()
        {
            List<HeroDTO> heroList = new List<HeroDTO>();
            foreach(HeroDTO hero in heroDTOList) {
                // Both excluded ids are reread on every pass, and a card matching either is left
                // out.
                if(hero.Id.Equals(DataModule.Instance().MySelfDAO.HeroId) || hero.Id.Equals(HeroCardModule.Instance().MainId) ){
                    continue;
                }
                heroList.Add(hero);
            }
            return heroList;
        }
        
        /// <summary>
        /// 取得一键吸入的列表
        /// </summary>
        public List<HeroDTO> GetHeroListByOneKeyAdd()
        {
            List<HeroDTO> heroList = new List<HeroDTO>();
            foreach(HeroDTO hero in heroDTOList) {
                if(hero.Id.Equals(DataModule.Instance().MySelfDAO.HeroId) || hero.Id.Equals(HeroCardModule.Instance().MainId) ){
                    continue;
                }
                BaseHeroConfig baseConfig = Config.Instance().GetBaseHeroConfig(hero.ConfigId);
                // An experience card is taken whatever its level or quality.
                int type = baseConfig.Type;//-1为经验卡牌
                if(type == -1) {//is exp cards
                    heroList.Add(hero);
                }else {
                    // Any other card qualifies only when its quality is below the
                    // QualityProtection config value and its level is 1 or lower. Example: with
                    // QualityProtection 3, a quality-2 level-1 card is taken, while a quality-2
                    // level-2 card or a quality-3 card is kept out.
                    if(baseConfig.Quality < Config.Instance().GetConfigIntValue("QualityProtection") && hero.Level < 2){
                        heroList.Add(hero);
                    }else {
                        continue;
                    }
                }
            }
            return heroList;
        }
        
        /// <summary>
        /// 添加卡牌
        /// </summary>
        /// <param name="hero">Hero.</param>
        public void AddHero(HeroDTO hero)
        {   
            // In order: the card is appended, NewCardsCount is raised, and SetNewCanEmbedCard
            // records the card's id.
            heroDTOList.Add(hero);
            if(heroDTOList.Count > 0) {
                HeroCardModule.Instance().NewCardsCount++;
            }
            HeroCardModule.Instance().SetNewCanEmbedCard(hero.Id);//获得新卡时保存信息
        }
        
        /// <summary>
        /// 通过id取得卡牌
        /// </summary>
        /// <returns>The hero by identifier.</returns>
        /// <param name="id">Identifier.</param>
        public HeroDTO GetHeroById(string id)
        {
            foreach(HeroDTO hero in heroDTOList) {
                if(hero.Id.Equals(id)) {
                    return hero;
                }
            }
            // Logs and returns null on a miss; callers that dereference the result need the id to
            // be present.
            LogModule.Log("No HeroId in heroDTOList: " + id);
            return null;
        }
        
        /// <summary>
        /// 删除卡牌
        /// </summary>
        /// <param name="id">Identifier.</param>
        public void DeleteHero(string id)
        {
            foreach (HeroDTO hero in heroDTOList) {
                if (hero.Id.Equals(id)) {
                    // The saved embed info is cleared before the card is removed, and the return
                    // right after Remove keeps the enumerator from throwing.
                    HeroCardModule.Instance().DeleteNewCanEmbedCard(id);//卡牌删除时删除图集中保存的信息
                    heroDTOList.Remove (hero);
                    return;
                }
            }
        }

        /// <summary>
        /// 取得有等级的卡牌
        /// </summary>
        /// <returns>The have level hero.</returns>
        public List<HeroDTO> GetHaveLevelHero()
        {
            List<HeroDTO> haveLevelHeroList = new List<HeroDTO>();
            // Both excluded ids are read once before the loop. Level > 1 keeps only cards raised
            // above level 1.
            string heroId = DataModule.Instance().MySelfDAO.HeroId;
            string mainId = HeroCardModule.Instance().MainId;
            foreach (HeroDTO hero in heroDTOList) {
                if (hero.Level > 1 && !hero.Id.Equals(heroId) && !hero.Id.Equals(mainId)) {
                    haveLevelHeroList.Add(hero);
                }
            }
            return haveLevelHeroList;
        }
        
        /// <summary>
        /// 取得同人格的卡牌列表
        /// </summary>
        /// <returns>The hero list by quality.</returns>
        /// <param name="quality">Quality.</param>
        public List<string> GetHeroListByQuality(int quality)
        {
            // Returns card instance Ids, not config ids, so two cards of one config both appear.
            List<string> heroList = new List<string>();
            foreach (HeroDTO hero in heroDTOList)
            {
                if(hero.Id.Equals(DataModule.Instance().MySelfDAO.HeroId)) {
                    continue;
                }
                if(hero.Id.Equals(HeroCardModule.Instance().MainId)){
                    continue;
                }
                if (Config.Instance().GetBaseHeroConfig(hero.ConfigId).Quality == quality)
                {
                    heroList.Add(hero.Id);
                }
            }
            return heroList;
        }
        
        /// <summary>
        /// 取得除自己外同人格的卡牌列表
        /// </summary>
        /// <returns>The hero list except exp cards by quality.</returns>
        public List<string> GetHeroListExceptExpCardsByQuality(int quality)
        {
            List<string> heroList = new List<string>();
            foreach (HeroDTO hero in heroDTOList)
            {
                if(hero.Id.Equals(DataModule.Instance().MySelfDAO.HeroId)) {
                    continue;
                }
                if(hero.Id.Equals(HeroCardModule.Instance().MainId)){
                    continue;
                }
                //jump over exp cards
                if (Config.Instance().GetBaseHeroConfig(hero.ConfigId).Type == -1)
                {
                    continue;
                }
                if (Config.Instance().GetBaseHeroConfig(hero.ConfigId).Quality == quality)
                {
                    heroList.Add(hero.Id);
                }
            }
            return heroList;
        }
        
        /// <summary>
        /// 取得可以出手的列表
        /// </summary>
        public List<HeroDTO> GetAMax()
        {
            List<HeroDTO> heroList = new List<HeroDTO>();
            foreach(HeroDTO hero in HeroDTOList) {
                // The own hero and experience cards are skipped, but unlike the other filters the
                // MainId card is not.
                if(hero.Id.Equals(DataModule.Instance().MySelfDAO.HeroId) || Config.Instance().GetBaseHeroConfig(hero.ConfigId).Type ==  -1) {//is myself or exp cards
                    continue;
                }
                int quality = Config.Instance().GetBaseHeroConfig(hero.ConfigId).Quality;
                // A card qualifies when its Level equals its config's GrowLevel and its quality is
                // 3 or 4. With GrowLevel 10, a quality-3 card at level 10 is taken and one at
                // level 9 is not.
                if(hero.Level == Config.Instance().GetBaseHeroConfig(hero.ConfigId).GrowLevel) {
                    if(quality == 3 || quality == 4) {
                        heroList.Add(hero);
                    }
                }
            }
            return heroList;
        }

        /// <summary>
        /// 取得该人格中所有没有吸入卡牌的Id
        /// </summary>
        /// <returns>The not embed hero identifier by quality.</returns>
        /// <param name="quality">Quality.</param>
        /// <param name="embedHeroList">Embed hero list.</param>
        public List<string> GetNotEmbedHeroIdByQuality(int quality, List<string> embedHeroList)
        {
            List<string> notEmbedHeroList = new List<string>();
            for(int i = 0; i < heroDTOList.Count; i++) {
                // Here embedHeroList is compared against config ids. The own hero is skipped but
                // the MainId card is not, and the result holds instance Ids, so a config can
                // repeat.
                if(Config.Instance().GetBaseHeroConfig(heroDTOList[i].ConfigId).Quality == quality && !embedHeroList.Contains(heroDTOList[i].ConfigId) && !DataModule.Instance().MySelfDAO.HeroId.Equals(heroDTOList[i].Id)) {
                    notEmbedHeroList.Add(heroDTOList[i].Id);
                }
            }
            return notEmbedHeroList;
        }
        
        /// <summary>
        /// 取得该人格中所有没有吸入卡牌的EmbedId
        /// </summary>
        /// <returns>The not embed hero identifier by quality.</returns>
        /// <param name="quality">Quality.</param>
        /// <param name="embedHeroList">Embed hero list.</param>
        public List<string> GetNotEmbedHeroEmbedIdByQuality(int quality, List<string> embedHeroList)
        {
            List<string> notEmbedHeroList = new List<string>();
            for(int i = 0; i < heroDTOList.Count; i++) {
                // A card with no album entry gets an empty key and is dropped. The
                // notEmbedHeroList check keeps each album key once, even when several cards share
                // a config.
                string embedId = GetEmbedIdByHeroConfigId(heroDTOList[i].ConfigId);
                if(Config.Instance().GetBaseHeroConfig(heroDTOList[i].ConfigId).Quality == quality && !embedId.Equals(string.Empty) && !embedHeroList.Contains(embedId) && !DataModule.Instance().MySelfDAO.HeroId.Equals(heroDTOList[i].Id) && !notEmbedHeroList.Contains(embedId)) {
                    notEmbedHeroList.Add(GetEmbedIdByHeroConfigId(heroDTOList[i].ConfigId));
                }
            }
            return notEmbedHeroList;
        }
        
        public string GetEmbedIdByHeroConfigId(string configId)
        {
            // Returns the first album key whose HeroId equals the config id, or an empty string
            // when none does; callers read the empty string as "no album entry".
            foreach(string key in Config.Instance().AlbumMap.ConfigMap.Keys) {
                if(Config.Instance().AlbumMap.ConfigMap[key].HeroId.Equals(configId)) {
                    return key;
                }
            }
            return string.Empty;
        }
        
        /// <summary>
        /// 取得吸入卡牌中某个人格中没有的卡牌
        /// </summary>
        public List<string> GetNotHaveHeroByQuality(int quality, List<string> allQualityHeroList)
        {
            List<string> notHaveHeroIdList = new List<string>();
            List<string> notHaveHeroConfigIdList = new List<string>();
            // allQualityHeroList holds album keys. The first pass keeps keys absent from
            // MyTaskDAO.AlbumConfigId and records their hero config ids. The second pass drops
            // keys whose hero the player owns at the given quality. Example: keys a1, a2, a3 with
            // a1 recorded, a2 mapped to h2, a3 mapped to h3, and an owned h2 card of that quality
            // leave [a3].
            for(int i = 0; i < allQualityHeroList.Count; i++) {
                if(!DataModule.Instance().MyTaskDAO.AlbumConfigId.Contains(allQualityHeroList[i])) {
                    notHaveHeroIdList.Add(allQualityHeroList[i]);
                    notHaveHeroConfigIdList.Add(Config.Instance().GetAlbumConfig(allQualityHeroList[i]).HeroId);
                }
            }
            for(int i = 0; i < heroDTOList.Count; i++) {
                if(Config.Instance().GetBaseHeroConfig(heroDTOList[i].ConfigId).Quality == quality && notHaveHeroConfigIdList.Contains(heroDTOList[i].ConfigId)) {
                    notHaveHeroIdList.Remove(GetEmbedIdByHeroConfigId(heroDTOList[i].ConfigId));
                }
            }
            return notHaveHeroIdList;
        }
        
        /// <summary>
        /// 取得英雄能力加成
        /// </summary>
        /// <returns>The ability point.</returns>
        /// <param name="abilityId">Ability identifier.</param>
        public int GetAbilityPoint(string abilityId)
        {
            int abilityPoint = 0;
            // Looks up the player's hero through DataModule's hero store, which must contain it.
            // Sums the Number value at index Level - 1 of each display ability of the requested
            // type; at level 3 that is index 2.
            HeroDTO heroDTO = DataModule.Instance().MyHeroDAO.GetHeroById(DataModule.Instance().MySelfDAO.HeroId);   
            List<HeroDisplayAbilitySubConfig> abilityList = Config.Instance().GetBaseHeroConfig(heroDTO.ConfigId).DisplayAbilityList;
            for (int i = 0; i < abilityList.Count; i++){
                if (abilityList[i].Type == abilityId){
                    abilityPoint += abilityList[i].Number[heroDTO.Level - 1];
                }
            }
            return abilityPoint;    
        }
	}
}
