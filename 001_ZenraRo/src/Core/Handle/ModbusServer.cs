/*
 * Runs a Modbus TCP listener that answers every request with an exception response.
 * InitModbusServer loads the saved settings if the port is not yet set, starts the listener once
 * and spawns a background accept thread. Each accepted client gets its own background thread. That
 * thread reads frames until the peer closes or sends a length too short for a function code.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ZenraRo.Core.Helper;

namespace ZenraRo.Core.Handle
{
    /// <summary>
    /// Modbus TCP 服务：在设置的端口上接收请求
    /// 本程序没有登记寄存器，每个请求回复异常码 01（非法功能码）
    /// </summary>
    public class ModbusServer
    {
        private static readonly ModbusServer instance = new ModbusServer();
        /// <summary>
        /// Null until a start succeeds and reset to null when it fails, which lets a later call try
        /// again.
        /// </summary>
        private TcpListener Listener;

        /// <summary>
        /// 单例
        /// </summary>
        public static ModbusServer Instance
        {
            get { return instance; }
        }

        #region 初始化服务
        /// <summary>
        /// 在设置的端口（PublicClass.Port）上启动服务；启动时软件参数尚未读取，先从软件参数文件读取
        /// </summary>
        public void InitModbusServer()
        {
            if (PublicClass.Port <= 0)
            {
                PublicClass.LoadLastSoftParamFromFile();
            }
            // A second call does nothing once the listener exists, and a port still zero or
            // negative after loading keeps the service off.
            if (Listener != null || PublicClass.Port <= 0)
            {
                return;
            }
            try
            {
                Listener = new TcpListener(IPAddress.Any, PublicClass.Port);
                Listener.Start();
                new Thread(Accept) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                Listener = null;
                LogHandle.Log("Modbus服务启动失败：" + ex.Message, LogHandle.LogType.错误日志);
            }
        }
        #endregion

        private void Accept()
        {
            while (true)
            {
                TcpClient client = Listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// 读取 MBAP 报文头和功能码，回复异常报文
        /// </summary>
        private static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte[] head = new byte[7];
                    while (Read(stream, head, 7))
                    {
                        // Bytes 4 and 5 of the MBAP header are a big-endian length covering the
                        // unit id and the PDU. Subtracting the unit id already read leaves the PDU
                        // size, so a length of 6 gives 5 bytes. A length of 1 gives an empty
                        // buffer and ends the connection, and a length of 0 gives a negative size
                        // whose exception is caught and logged.
                        byte[] pdu = new byte[(head[4] << 8 | head[5]) - 1];
                        if (pdu.Length < 1 || !Read(stream, pdu, pdu.Length))
                        {
                            return;
                        }
                        // Echoes the transaction id, sets protocol id 0 and length 3, then sends
                        // the unit id, the function code with its high bit set and exception code
                        // 01. For example, function 0x03 is answered with 0x83 0x01.
                        byte[] reply = { head[0], head[1], 0, 0, 0, 3, head[6], (byte)(pdu[0] | 0x80), 0x01 };
                        stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (Exception ex)
                {
                    LogHandle.Log("Modbus连接断开：" + ex.Message, LogHandle.LogType.错误日志);
                }
            }
        }

        /// <summary>
        /// Loops because a stream read may return fewer bytes than asked for; returns false only
        /// when the peer closes before count bytes arrive.
        /// </summary>
        private static bool Read(NetworkStream stream, byte[] buffer, int count)
        {
            int offset = 0;
            while (offset < count)
            {
                int n = stream.Read(buffer, offset, count - offset);
                if (n == 0)
                {
                    return false;
                }
                offset += n;
            }
            return true;
        }
    }
}
