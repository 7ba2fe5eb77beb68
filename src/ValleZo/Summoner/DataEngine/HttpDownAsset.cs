/*
 * Downloads the asset and code files named by AssetEntity records into each asset's directory, one
 * file at a time, checking MD5 before and after. RevertFiles builds the pending list from files
 * whose local MD5 differs from the expected one and deletes stale copies. CheckSize sums that
 * list, and DownAssetEntitys starts the chain. Each finished download reaches doEndUrl through
 * Wc_completedEvent, which verifies the file and starts the next entry or reports to the
 * completion callback. _files, _entity and _result hold the chain's state, so one instance runs
 * one chain at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ValleZo.Summoner.Model;
using System.IO;
using System.Security.Cryptography;

namespace ValleZo.Summoner.DataEngine
{
	public class EnitityFile
	{
		public String url{get;set;}
		public String filename{get;set;}
		public String md5{get;set;}
		public int fileSize{get;set;}

        public EnitityFile()
        {
        }
	}

	/// <summary>
	/// Http down文件
	/// </summary>
	public class HttpDownAsset:HttpUserBase
    {
		private List<EnitityFile> _files;
		private EnitityFile _entity;
		private HttpCompletedEventHandler<RespBase> _completedEvent;
		private RespBase _result;

		public void DownAssetEntity(AssetEntity entity, HttpCompletedEventHandler<RespBase> completedEvent)
        {
			List<AssetEntity> list = new List<AssetEntity> ();

			list.Add (entity);
			DownAssetEntitys (list, completedEvent, true);

        }

		//取出md5
		public static String getFileMd5(String path){
			if (File.Exists (path)) {
				return getMd5 (File.ReadAllBytes (path));
			} else
				return null;
		}

		/// <summary>
		/// Hex-encodes each hash byte with "x2", giving a 32-character lowercase string for MD5's
		/// 16 bytes.
		/// </summary>
		public static String getMd5(Byte[] source)
		{
			using MD5 md5 = new MD5CryptoServiceProvider();
			Byte[] targetData = md5.ComputeHash(source);
			StringBuilder md5Code = new StringBuilder();
			for (int i = 0; i < targetData.Length; i++)
				md5Code.Append(targetData[i].ToString("x2"));
			return md5Code.ToString().ToLower();
		}

		/// <summary>
		/// Always replaces _files, even with an empty list. A missing file gives a null MD5, which
		/// differs from any non-empty expected value, so it is queued. Asset and code files both go
		/// into the asset's directory under the last segment of their URL.
		/// </summary>
		public void RevertFiles(List<AssetEntity> list){

			_files = new List<EnitityFile> ();

			if (list == null || list.Count <= 0)
				return;

			foreach (AssetEntity entity in list) {

				if (!String.IsNullOrEmpty (entity.assetUrl) && !String.IsNullOrEmpty(entity.assetMd5)) {
					EnitityFile file = new EnitityFile ();
					file.url = entity.assetUrl;
					file.md5 = entity.assetMd5;
					file.fileSize = entity.assetSize;
					
					String str = Path.GetFileName (file.url);
					file.filename = Path.Combine(DataManage.SharedInstance().Persistence.GetAssetDir(entity.assetName),str);	
                    var md5 = getFileMd5(file.filename);
                    if (md5 != file.md5)
                    {
                        // A local file is deleted only when it exists with a wrong hash; a missing
                        // file is simply queued.
                        if (!String.IsNullOrEmpty(md5) && File.Exists(file.filename))
                        {//md5不对则删除文件
                            File.Delete(file.filename);
                        }
                        _files.Add(file);
                    }
				}
				if (!String.IsNullOrEmpty (entity.codeMd5) && !String.IsNullOrEmpty(entity.codeUrl)) {
					EnitityFile file = new EnitityFile ();
					file.url = entity.codeUrl;
					file.md5 = entity.codeMd5;

					String str = Path.GetFileName (file.url);
					file.fileSize = entity.codeSize;
					file.filename = Path.Combine(DataManage.SharedInstance().Persistence.GetAssetDir(entity.assetName),str);
                    var md5 = getFileMd5(file.filename);
                    if (md5 != file.md5)
                    {
                        if (!String.IsNullOrEmpty(md5) && File.Exists(file.filename))
                        {//md5不对则删除文件
                            File.Delete(file.filename);
                        }
 
                        _files.Add(file);
                    }
				}
				
			}

		}

		/// <summary>
		/// Also replaces _files, so a later DownAssetEntitys call with isRevert false downloads
		/// exactly the files counted here.
		/// </summary>
		public int CheckSize(List<AssetEntity> list){
			RevertFiles (list);
			if (_files == null || _files.Count <= 0) {
				return 0;
			}

			return _files.Sum (t => t.fileSize);
		}

		/// <summary>
		/// With isRevert false the pending list from the last RevertFiles or CheckSize call is
		/// reused. An empty list calls completedEvent at once with a new RespBase.
		/// </summary>
		public void DownAssetEntitys(List<AssetEntity> list, HttpCompletedEventHandler<RespBase> completedEvent,bool isRevert = false)
		{
            _completedEvent = completedEvent;

			if(isRevert)
				RevertFiles (list);

			if (_files == null || _files.Count <= 0) {
				if (completedEvent != null) {
					completedEvent (new RespBase());
				}
			} else
				HttpDownEntity (_files [0]);

		}

		protected void HttpDownEntity(EnitityFile entity){
			string file = entity.filename;
			if (string.IsNullOrEmpty (file))
				return;

			_entity = entity;
			
			// Each file gets a fresh result whose resp is the local path and desc the URL, so the
			// callback can tell which file it concerns.
			_result = new RespBase ();

            _result.resp = entity.filename;

			_result.desc = entity.url;
			
			AsyncWebClient wc = new AsyncWebClient ();
			
			wc.completedEvent += Wc_completedEvent;
			
			wc.downLoadFile (entity.url, file);
		}

		/// <summary>
		/// A null entity means the download failed; the hash is rechecked only when Persistence
		/// exists. On failure doHttpFail gets isFile true and Wc_completedEvent, so a retry
		/// downloads the file again through this same path, and completedEvent then receives the
		/// error.
		/// </summary>
		public void doEndUrl(EnitityFile entity)
		{
            if (entity == null || (DataManage.SharedInstance().Persistence != null
				&&  getFileMd5(entity.filename) != entity.md5))
			{
				_result.resp = null;
				_result.SetErrorCode(ErrorPathType.eptNetError,null,null);
				
				_result.url = _entity.url;
                _result.body = _entity.filename;

                doHttpFail(_result, _entity.url, _entity.filename, _completedEvent, true, null, null
					, false, true, Wc_completedEvent);
				if (_completedEvent != null)
                {
                    _completedEvent(_result);
                }
            }
            else
            {
                // Position decides the next step: with 3 files, idx 1 downloads _files[2] and idx
                // 2 finishes the chain.
                int idx = _files.IndexOf(entity);
                if (_files.Count - 1 > idx)
                {
                    HttpDownEntity(_files[idx + 1]);
                }
                else
                {
                    if (_completedEvent != null)
                    {
						_result.state = (int)ErrorPathType.eptNone;
						_result.error = null;
						_result.desc = null;
                        _completedEvent(_result);
                    }
                }
            }

		}

		//下载戏在结束
		private void Wc_completedEvent(bool isSuccess,int webState,String msg,Object sender){
			// A failed transfer passes null so doEndUrl takes the error branch.
			EnitityFile entity = isSuccess ? _entity : null;
			
			doEndUrl (entity);

		}

    }
}
