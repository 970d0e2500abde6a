/*
 * Runs a two-part loading screen: an additive async scene load and a preload driven by a subclass,
 * each worth half of a 0–100 percentage shown on a label. Load starts the scene load at the end of
 * the current frame. The subclass calls PreLoadDone when its preload finishes. Whichever half
 * completes last triggers a one-second wait, then LoadDoneCallback, then destruction of this
 * object.
 */
using System.Collections;
using PathologicalGames;
using UnityEngine;

/*场景加载进度条*/
public abstract class AbsLoadingSceneBeh : MonoBehaviour {
        public UILabel tipsLabel;  
        public UILabel loadingLabel;
    
        AsyncOperation loadingAsyncOperation;
        int loadingProgress = 0;

        public int preloadCount;
        public int curPreloadCount;
        public int progress;  //总进度
        bool sceneLoadDone;
        bool preLoadDone;
        public const float DelayDestroyLoadingDuration  = 1f;

        protected abstract string LoadSceneName { get; }

        public virtual void Load()
        {            
            sceneLoadDone = false;
            preLoadDone = false;
            StartCoroutine(UnloadResource());
        }
        
        private IEnumerator UnloadResource()
        {
            yield return new WaitForEndOfFrame();
            StartCoroutine(LoadScene());
        }         
        
        protected virtual void Update()
        {
            if(loadingAsyncOperation == null)
            {
                return;
            }
            loadingProgress = (int)(loadingAsyncOperation.progress * 50);
            // Max(1, …) keeps the division away from zero before a subclass sets preloadCount. For
            // example, 14 of 28 gives 25 and a scene progress of 0.9 gives 45, so the label shows
            // 70%.
            int preProgress = (int)(curPreloadCount / (float)(Mathf.Max(1, preloadCount)) * 50);
            progress = loadingProgress + preProgress;
            loadingLabel.text = "   " + progress + "%";
        }
        
        IEnumerator LoadScene()
        {
            loadingAsyncOperation = Application.LoadLevelAdditiveAsync(LoadSceneName);
            yield return loadingAsyncOperation;
            loadingProgress = 50;
            sceneLoadDone = true;
            TryLoadDone();

        }

        public void PreLoadDone()
        {
            preLoadDone = true;
            TryLoadDone();
        }

        void TryLoadDone()
        {
            // Both flags must be set, so it doesn't matter which half finishes first.
            if(!sceneLoadDone || !preLoadDone)
            {
                return;
            }
            curPreloadCount = preloadCount;
            StartCoroutine(DestroyLoading());
        }

        IEnumerator DestroyLoading()
        {
            yield return new WaitForSeconds(DelayDestroyLoadingDuration);
            LoadDoneCallback();
            Destroy(gameObject);
        }
        protected virtual void LoadDoneCallback()
        {
            
        }
}
