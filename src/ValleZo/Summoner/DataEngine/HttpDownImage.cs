/*
 * Downloads one image, or a list of image URLs in order, to local file names supplied by
 * Persistence. A single image that already exists locally is not downloaded again. Each finished
 * download reaches doEndUrl through Wc_completedEvent, which checks the file by URL and then
 * advances _index or reports failure. After the last success the shared result's error fields are
 * cleared before the completion callback runs.
 */
using System;
using System.Collections.Generic;

using ValleZo.Summoner.Model;
using System.Security.Cryptography;

namespace ValleZo.Summoner.DataEngine
{
	/// <summary>
	/// Http down文件,如果有文件类型，拆分文件类型
	/// </summary>
	public class HttpDownImage:HttpUserBase
	{
		private List<String> _images;
		private HttpCompletedEventHandler<RespBase> _completedEvent;
		private RespBase _result;
        private string _url;
        private string _filename;
        private int _index;
        	
		/// <summary>
		/// The result carries the local path in resp and the URL in desc; if the file is already
		/// present the callback fires at once with that result.
		/// </summary>
		public void DownImage(String url, HttpCompletedEventHandler<RespBase> completedEvent)
		{
			_images = new List<string>();
			
			_images.Add(url);

            String filename = "";
            if (DataManage.SharedInstance().Persistence != null)
                filename = DataManage.SharedInstance().Persistence.getFileNameByUrl(url);

            _result = new RespBase();
            _result.resp = filename;
			_result.desc = url;

            _completedEvent = completedEvent;

            if (DataManage.SharedInstance().Persistence != null && DataManage.SharedInstance().Persistence.checkFileByUrl(url))
            {
                if (_completedEvent != null)
                    _completedEvent(_result);
            }
            else
            {
                HttpDownImg(url);
            }
		}

        /// <summary>
        /// An empty or null list returns the caller's result unchanged. Otherwise that same object
        /// is reused and modified through the chain.
        /// </summary>
        public void DownImages(HttpCompletedEventHandler<RespBase> completedEvent, RespBase result, List<String> images)
        {

            if (images == null || images.Count == 0)
            {
                if (completedEvent != null)
                {
                    completedEvent(result);
                }
            }
            else
            {
                _images = images;
                _completedEvent = completedEvent;
                _result = result;
                _index = 0;
                HttpDownImg(_images[0]);
            }
        }
		

        protected void HttpDownImg(String url)
        {
            String filename = "";
            if (DataManage.SharedInstance().Persistence != null)
                filename = DataManage.SharedInstance().Persistence.getFileNameByUrl(url);

            // No file name, from missing Persistence or an empty mapping, is treated as a failed
            // download.
            if (string.IsNullOrEmpty(filename))
            {
                doEndUrl(null);
                return;
            }


            AsyncWebClient wc = new AsyncWebClient();

            _url = url;
            _filename = filename;
            wc.completedEvent += Wc_completedEvent;

            wc.downLoadFile(url, filename);
        }

        /// <summary>
        /// The failure branch hands _url and _filename to doHttpFail as a file retry, then calls
        /// the completion callback with the failed result.
        /// </summary>
        public void doEndUrl(String url)
        {
            if (string.IsNullOrEmpty(url) || (DataManage.SharedInstance().Persistence != null
                && !DataManage.SharedInstance().Persistence.checkFileByUrl(url)))
            {
                _result.resp = null;
                doHttpFail(_result, _url, _filename, _completedEvent, true, null, null
                    , false, true, Wc_completedEvent);
                if (_completedEvent != null)
                {
                    _completedEvent(_result);
                }
            }
            else
            {
                // With 3 images, _index 0 downloads [1], 1 downloads [2] and 2 finishes.
                if (_images.Count - 1 > _index)
                {
                    HttpDownImg(_images[++_index]);
                }
                else
                {
                    if (_completedEvent != null)
                    {
                        _result.state = (int)ErrorPathType.eptNone;
                        _result.error = null;
                        _result.desc = null;
                        // Clearing errorPath as well lets the callback see no error left over from
                        // an earlier failure on this result.
                        _result.errorPath = null;
                        _completedEvent(_result);
                    }
                }
            }

        }

        //下载戏在结束
        private void Wc_completedEvent(bool isSuccess, int webState, String msg, Object sender)
        {
            // A failed transfer passes null so doEndUrl takes the error branch.
            String url = isSuccess ? _url : null;

            doEndUrl(url);

        }
	}
}
