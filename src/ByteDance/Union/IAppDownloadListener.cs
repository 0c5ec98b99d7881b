/*
 * Declares the callbacks that report an ad-driven app download's lifecycle: creation, progress,
 * pause, failure, finish and install. Byte counts are Int64, so very large files fit.
 * OnDownloadFinished drops currBytes, and OnInstalled takes only names.
 */
using System;
using UnityEngine;

/**
* 提供给应用方的App下载相关回调监听方法
*/

namespace ByteDance.Union
{
    /**广告应用下载回调*/
    public interface IAppDownloadListener
    {
        /**下载广告的app时下载被创建*/
        void OnIdle();

        /**
    下载中（需要明确的是该api回调存在一定的时间间隔）
    * @param totalBytes 该下载任务要下载的文件的总字节数
    * @param currBytes 已经下载的字节数
    * @param filename 下载的文件名
    * @param appName 下载的app的名字(这里的字段取决于广告创意，某些广告创意可能不包含该字段导致appName为空字符串)
    */
        void OnDownloadActive(Int64 totalBytes, Int64 currBytes, String fileName, String appName);

        void OnDownloadPaused(Int64 totalBytes, Int64 currBytes, String fileName, String appName);

        void OnDownloadFailed(Int64 totalBytes, Int64 currBytes, String fileName, String appName);

        void OnDownloadFinished(Int64 totalBytes, String fileName, String appName);

        void OnInstalled(String fileName, String appName);
    }
}
