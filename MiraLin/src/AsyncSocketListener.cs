/*
 * Runs a TCP server that accepts clients asynchronously and gives each one a RemoteCmdDecoder
 * holding the registered IRemoteCmd interfaces. Received bytes are read as ASCII, passed to that
 * client's decoder, and the decoder's reply is sent back in the encoding the decoder picks. The
 * expected order is SetEnable(true), which binds and listens, then StartThread, whose thread posts
 * the first accept. From there AcceptCallback and ReceiveCallback keep re-posting themselves on
 * pool threads. The decoder list is shared by those callbacks and by the interface-update helper
 * thread, so it is touched under a lock. Adding or removing an interface rebuilds every live
 * decoder's interfaces on a helper thread, and the caller waits up to about two seconds.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using System.Text;


namespace MiraLin
{
	/// <summary>
	/// Keeps one listening socket, the set of command interfaces, and one decoder per connected
	/// client, keyed by the client's "@"-prefixed remote endpoint.
	/// </summary>
	internal class AsyncSocketListener
	{
	    // PUBLIC MEMBERS		
	    public const string   LISTENER_VERSION  =   "0.11";
	    /// <summary>
	    /// When the constructor gets an empty name, this name prefixed with "@" becomes the
	    /// listener's name.
	    /// </summary>
	    public const string   LISTENER_NAME     =   "EVRIVEX_TCP_SERVER";
        public const int      LISTENER_PORT     = 1893;
	    /// <summary>
	    /// Size of each client's receive buffer. A longer message arrives over several callbacks,
	    /// and each read is decoded on its own.
	    /// </summary>
	    public const int      MAX_RECV_BUFFER_SIZE = 2058;
	    public const int 	  MAX_INTERFACE_NUMBER = 2;	
	    /// <summary>
	    /// Serves both as the Listen backlog and as the cap on decoders, which means the cap on
	    /// connected clients, checked in AcceptCallback.
	    /// </summary>
	    public const int 	  MAX_SOCKET_CONNECTED = 100;
	    /// <summary>
	    /// Sends the string's UTF-16 code units as they lie in memory, two bytes per char.
	    /// </summary>
	    public const int 	  ENC_NO_ENCODING = 1;	//Simply Char-to-Byte
	    /// <summary>
	    /// Uses Encoding.ASCII, which turns any char above 127 into '?'.
	    /// </summary>
	    public const int 	  ENC_ASCII7BIT =	2;	//Mask over UTF-16
	    public bool		  _isListening;			
	    // PRIVATE MEMBERS
        private int 		  _port ;
	    private Thread   	  _listenerThread = null ;	
	    private bool		  _isRunThread = false ;
	    private bool		  _isEnabled = false;
	    private Thread		  _setInterfanceThread = null ;	
	    private bool		  _isRunInterfanceThread = false ;
	    /// <summary>
	    /// Mirrors _cmdInterfaceList.Count after every add or remove, and serves as the loop bound
	    /// when interfaces are copied into decoders.
	    /// </summary>
	    private int			  _nActiveInterfaces ;	
	    private List<IRemoteCmd> _cmdInterfaceList = null;	
	    /// <summary>
	    /// One entry per connected client. Accept, receive and interface-update threads all change
	    /// or read it, hence the locks.
	    /// </summary>
	    private List<RemoteCmdDecoder> _cmdDecoderList = null;	
	    private Socket        _listenerSocket = null;
	    private List<string> _ipV4AddressList = null;		
	    private List<string> _ipV6AddressList = null;		
	    /// <summary>
	    /// While true, OpenListener binds the wildcard address of the chosen family and ignores
	    /// _ipAddress.
	    /// </summary>
	    private bool		  _useAnyIpAddress = true;	
	    /// <summary>
	    /// Defaults to the first local address of the chosen family, or stays empty when that
	    /// family has none.
	    /// </summary>
	    private string		  _ipAddress = "";	
	    private bool		  _isIpV6;		
	    /// <summary>
	    /// Never assigned again after the constructor, so the loop condition in
	    /// DecoderInterfaceChangeLoop always passes this check.
	    /// </summary>
	    private int           _isDecodeDone = -1;
	    private string        _name = "";
	
	    /// <summary>
	    /// Reset before each accept is posted and set first thing in AcceptCallback.
	    /// </summary>
	    public ManualResetEvent _connDone = new ManualResetEvent(false);
	    public ManualResetEvent _sendDone = new ManualResetEvent(false);
	    public ManualResetEvent _receiveDone = new ManualResetEvent(false);

		
	    /// <summary>
	    /// Starts with the single given interface and port 1893. InitIPAddressList calls DNS
	    /// outside its try, so a lookup failure escapes this constructor.
	    /// </summary>
	    public AsyncSocketListener(IRemoteCmd remoteInterface, 
		                           bool isIpV6, 
		                           string name)	
	    {
	    	_useAnyIpAddress = true;
	    	_port   = LISTENER_PORT;

            _cmdInterfaceList = new List<IRemoteCmd>();
	        _cmdInterfaceList.Add(remoteInterface);	
	        _nActiveInterfaces = 1 ;

            _cmdDecoderList = new List<RemoteCmdDecoder>();
	        _isDecodeDone = -1;
	        InitIPAddressList();
	        _isEnabled = false	;
	        _isIpV6 = isIpV6;
	        if (name.Length == 0)
	        {
	        	_name = "@" + LISTENER_NAME;
	        }
		    else 
		    {
		    	_name = "@" + name;
		    }
	        // The default address follows the requested family. If that family has no local
	        // address, _ipAddress stays empty.
	        if (_isIpV6 && _ipV6AddressList.Count > 0)	
	        {
	        	_ipAddress = _ipV6AddressList[0];
	        }
	        else if(!_isIpV6 && _ipV4AddressList.Count > 0)	
	        {
	        	_ipAddress = _ipV4AddressList[0];
	        }
	    }
	    
	    
	    public bool IsRunServerThread()
	    {
	    	return _isRunThread	;
	    }
	    
	    /// <summary>
	    /// Ignored while enabled, because the socket has already been created with one address
	    /// family.
	    /// </summary>
	    public void SetIpV6(bool flag)
	    {
	    	if (!_isEnabled)
	    	{
	        	_isIpV6 = flag;
	    	}
	    }
	    
	    public bool GetIpV6()
	    {
	    	return _isIpV6 ;	
	    }
	    
	    /// <summary>
	    /// If opening fails, OpenListener sets _isEnabled back to false, so GetEnable afterwards
	    /// shows whether listening really started.
	    /// </summary>
	    public void SetEnable(bool enable)
	    {
	    	_isEnabled = enable;
	    	if (_isEnabled == true)	
	    	{
	    		OpenListener()	;
	    	}
	    	else
	    	{    		
	    		CloseListener()	;
	    	}
	    }
	    
	    public bool GetEnable()
	    {
	    	return _isEnabled;	
	    }

	    //Create a thread  to handle server side. 
	    public void StartThread()
	    {
		    // Requires a successful SetEnable(true) first. The thread only posts one accept and
		    // then ends; later accepts are chained from AcceptCallback.
		    if (_isEnabled == true)
		    {	
		    	_listenerThread = new Thread(new ThreadStart(BeginListening));
		    	_listenerThread.IsBackground = true;
		    	_isRunThread = true;
		    	_listenerThread.Start();
		    }
	    }

	    //Stop created thread to handle server side. 
	    public void StopThread()
	    {
		    // Clears the run flag and aborts the thread but leaves the socket open; only
		    // SetEnable(false) closes it.
		    if (_isEnabled == true)
		    {
			    _isRunThread = false;
			    if(_listenerThread != null)	
			    {	
					_listenerThread.Abort();
			    }
		    }
	    }
	    
	    private void OpenListener()	
	    {
	    	// Starts as the IPv4 wildcard and becomes the IPv6 wildcard or an explicit address
	    	// below.
	    	IPAddress ipAddr = IPAddress.Any; 
	    	try
	    	{
			    if (_isIpV6 == true)
			    {
			    	ipAddr = IPAddress.IPv6Any;
			        _listenerSocket = new Socket(AddressFamily.InterNetworkV6, 
			                                     SocketType.Stream,
			                                     ProtocolType.Tcp);
			    }
			    else
			    {
			        _listenerSocket = new Socket(AddressFamily.InterNetwork, 
			                                     SocketType.Stream,
			                                     ProtocolType.Tcp);
			    }
			
			    // An explicit address is used only when the any-address flag is off and a
			    // non-empty string is set. A parse or bind error, such as a port in use, lands in
			    // the catch, which closes the socket and disables the listener.
			    if (_useAnyIpAddress == false && _ipAddress.Length > 0)
			    {
			    	ipAddr =  IPAddress.Parse(_ipAddress);	
			    }
			    _listenerSocket.Bind(new IPEndPoint(ipAddr, _port));
			    _listenerSocket.Listen(MAX_SOCKET_CONNECTED);
			    _isListening = true;
	    	}
			catch(Exception)
			{
				_connDone.Reset();
				CloseListener();
				_isEnabled = false; 
			}			    
	    }
	    
	    /// <summary>
	    /// Can be called in any state: Shutdown runs only while listening, Close only on a non-null
	    /// socket, and both fields are cleared at the end whatever happened.
	    /// </summary>
	    private void CloseListener()	
	    {
	    	try
	    	{
		    	if (_isListening == true)
		    	{
			      	_listenerSocket.Shutdown(SocketShutdown.Both);
		    	}
		    	if (_listenerSocket != null)	
		    	{
		      		_listenerSocket.Close();
		    	}
	    	}
		    catch(SocketException )
		    {
				if (_listenerSocket != null)	
				{
			      	_listenerSocket.Close();
				}	    	
		    }
		    catch(Exception)
		    {
		    }
		    _isListening = false;
		    _listenerSocket = null;
	    }	
	    
	    private void Listening()	
	    {
		    while (_isRunThread) 
		    {
		        _connDone.Reset();
		        _listenerSocket.BeginAccept(new AsyncCallback(AcceptCallback), null);
		
		        // Wait until a connection is made and processed before
		        // continuing.
		        _connDone.WaitOne();
		    }
   	
	    }

	    /// <summary>
	    /// Posts a single asynchronous accept. AcceptCallback calls this again on every path, which
	    /// keeps accepting for as long as the socket is open.
	    /// </summary>
	    private void BeginListening ()
	    {
	        _connDone.Reset();
	        _listenerSocket.BeginAccept(new AsyncCallback(AcceptCallback), null);		
	    }
	    
	    /// <summary>
	    /// Returns a new list of this listener's local addresses for the current family, so callers
	    /// cannot alter the internal lists. It is empty when the family has none.
	    /// </summary>
	    public List<string> GetIPAddressList()	
	    {
	    	List<string> addrList = null;
	    	try
	    	{
		    	addrList = new List<string>(0);
			    if (_isIpV6 == true && _ipV6AddressList.Count > 0)	
			    {
			    	foreach(string addrStr in _ipV6AddressList)	
			    	{
			    		addrList.Add(addrStr);
			    	}
			    }
			    else if (!_isIpV6 && _ipV4AddressList.Count > 0)
			    {
			    	foreach(string addrStr in _ipV4AddressList)	
			    	{
			    		addrList.Add(addrStr);
			    	}	
			    }
	    	}
	    	catch(Exception)
	    	{}
		    return addrList;
	    }

	    /// <summary>
	    /// Takes effect only on the next OpenListener call, so it must come before SetEnable(true).
	    /// No values are checked here.
	    /// </summary>
	    public void SetListenerParams(string ipAddrStr, int port, bool useAnyIP)	
	    {
		    _ipAddress = ipAddrStr;
		    _port = port;	
		    _useAnyIpAddress = useAnyIP;	
	    }

	    /// <summary>
	    /// Sorts the host's DNS addresses into IPv4 and IPv6 string lists. It returns false when
	    /// either list is empty even though both are filled; a host with only IPv4 addresses
	    /// returns false. The constructor ignores the result.
	    /// </summary>
	    private bool InitIPAddressList()     
	    {
		    string	    hostName		= string.Empty;
		    IPAddress[]	castIp		= null;
		    bool res = true;
		
		    hostName				= 	Dns.GetHostName() 	;
		    IPHostEntry ipEntry 	= 	Dns.GetHostEntry(hostName);
		    castIp 					= 	ipEntry.AddressList;
		    try
		    {
		    	_ipV4AddressList = new List<string>(0);
		    	_ipV6AddressList = new List<string>(0);
		    	for(int i = 0 ; i < castIp.Length; i++)    	
		    	{
		    		if(castIp[i].AddressFamily == AddressFamily.InterNetworkV6)	
		    		{
		    			_ipV6AddressList.Add(castIp[i].ToString());	
		    		}
				    else if (castIp[i].AddressFamily == AddressFamily.InterNetwork)	
				    {
				    	_ipV4AddressList.Add(castIp[i].ToString())	;
				    }
		    	}
		    } 
		    catch
		    {
		    	res = false;
		    	return res;
		    }
		    if (_ipV4AddressList.Count <= 0 || _ipV6AddressList.Count <= 0)	
		    {
		    	res = false;	
		    }
		    return res;
	    }
	   
	    /// <summary>
	    /// Completes one accept, enforces the connection cap, creates the client's decoder, starts
	    /// its receive chain and posts the next accept.
	    /// </summary>
	    private void AcceptCallback(IAsyncResult ar) 
	    {
		    try
		    {
		    	// complete the next asynchronous call that was started when this task started running.
		        _connDone.Set();     
		        Socket clientSocket = _listenerSocket.EndAccept(ar);
		        SocketStateObject so = new SocketStateObject(MAX_RECV_BUFFER_SIZE);
		        so._workSocket = clientSocket;
		        // The "@" plus remote address and port is unique per live connection. It is the
		        // key ReceiveCallback and RemoveRemoteCmdDecoder use to find this client's
		        // decoder.
		        so._name = "@" + so._workSocket.RemoteEndPoint.ToString();
		        
		        //Check the number of connected socket with client
		        if (_cmdDecoderList != null && _cmdDecoderList.Count >= MAX_SOCKET_CONNECTED)
		        {
			        Send(so, "Max connections reached on remote listener.\nRefuse connection", ENC_ASCII7BIT);
			        if(clientSocket != null)	
			        {
				        if (clientSocket .Connected == true)	
				        {
					        clientSocket .Shutdown(SocketShutdown.Both);
				        }
				        clientSocket.Close()	;
			        }
			        BeginListening();
			        return;
		        }
		        
		        //Create Decoder         
		        RemoteCmdDecoder decoder = new RemoteCmdDecoder();
		        //Set Decoder ID
		        decoder.SetID(so._name);
		        //Set Interface to process remote command
		        for (int i = 0; i < _nActiveInterfaces;i++)	
		        {
		        	decoder.AddRemoteCmdInterfaceItem(_cmdInterfaceList[i]);
		        }
		        //Add the Decoder to list
		        lock (_cmdDecoderList) _cmdDecoderList.Add(decoder);	
		      	//Listening begin
		        _receiveDone.Reset();
		        // The state object travels as AsyncState, so ReceiveCallback gets the same socket,
		        // name and buffer.
		        clientSocket.BeginReceive(so._buffer, 
		                                  0, 
		                                  so._buffer.Length, 
		                                  0,
		                                  new AsyncCallback(ReceiveCallback), 
		                                  so);
		        
		        // Start listen to next client connection.
		        BeginListening();
		    }
		    catch(SocketException)
		    {
		    	// A failed accept or client set-up still starts the next accept (which fails in
		    	// turn once the listener is closed).
		    	try { BeginListening(); } catch(Exception) {}
		    }
		    catch(Exception)
		    {
		    	try { BeginListening(); } catch(Exception) {}
		    }		   
	    }

	    /// <summary>
	    /// Handles one completed read. It decodes and answers data, or closes the client on zero
	    /// bytes or a failed EndReceive, then tries to post the next read.
	    /// </summary>
	    private void ReceiveCallback(IAsyncResult ar) 
	    {
		    string		content 	= string.Empty;
		    SocketStateObject so 	= new SocketStateObject(((SocketStateObject)ar.AsyncState)._workSocket,
		                                                	((SocketStateObject)ar.AsyncState)._name,                                       	
		                                                	((SocketStateObject)ar.AsyncState)._buffer,
		                                                	((SocketStateObject)ar.AsyncState)._sb);
		    Socket clientSocket 	= so._workSocket;
		    
		    if (clientSocket .Connected == true)	
		    {
		    	int bytesRead;
		        try
		        {
				    // When EndReceive throws, the client is closed and its decoder removed. The
				    // method returns here without posting another read.
				    bytesRead = clientSocket.EndReceive(ar);
		        }
		        catch(Exception )
		        {
			        if (clientSocket != null)
			        {
				        if (clientSocket .Connected == true)	
				        {
					        clientSocket .Shutdown(SocketShutdown.Both);
				        }
				        clientSocket .Close();
				        //Remove RemoteCmdDecoder
				        RemoveRemoteCmdDecoder(so._name)	;
			        }
			        return;
		        }
		        
		        try
		        {
				    // Read received data from buffer.
				    if (bytesRead > 0) 
				    {
				    	string outStr = string.Empty;
				    	string response = string.Empty;
				        // Only this read's bytes are converted, and the builder is cleared right
				        // after. So a command split across two reads reaches the decoder as two
				        // separate pieces.
				        so._sb.Append(System.Text.Encoding.ASCII.GetString(so._buffer, 
				                                                           0, 
				                                                           bytesRead));
				        content = so._sb.ToString();
				        //Empty SocketStateObject's buffer
				        so._sb.Clear();		
				        _receiveDone.Set();
 					
				        if (clientSocket .Connected == true)	
				        {
					        int encType = 0 ;
					        // A copy, as other clients join and leave on other threads meanwhile.
					        List<RemoteCmdDecoder> decoders;
					        // Taking a copy under the lock lets decoding and sending run without
					        // holding it.
					        lock (_cmdDecoderList) decoders = new List<RemoteCmdDecoder>(_cmdDecoderList);
					        //Find proper RemoteCmdDecoder
					        for(int n = 0 ; n < decoders.Count;n++)	
					        {
						        // Only the decoder whose ID matches this client's name answers.
						        // The encType it returns selects how Send encodes the reply.
						        if(string.Compare(decoders[n].GetID(), so._name) == 0)	
						        {
							        outStr = decoders[n].DecodeCommand(content,out encType);
							        response += outStr;
							        Send(so, response, encType);
						        }
					        }
				        }
				    } 
				    else 
				    {
					    // Connection closed by the remote side. Empty SocketStateObject's buffer and close the socket.
					    so._sb.Clear();
					    // Zero bytes read means the remote side closed the connection.
					    _receiveDone.Set();
					    if (clientSocket != null)	
					    {
						    if (clientSocket .Connected == true)	
						    {
							    clientSocket .Shutdown(SocketShutdown.Both);
						    }
						    clientSocket .Close();
						    //Remove RemoteCmdDecoder
						    RemoveRemoteCmdDecoder(so._name)	;
					    }
				    }
		        }
		        catch(Exception)
		        {}
		    }		
		    //Mush be in last try - because maybe Exception 
		    //We recall BeginReciceive function for listening Recieve event.     	
		    try
		    {
		        // Also reached after the socket was closed above. BeginReceive then throws, the
		        // exception is swallowed, and this client's receive chain ends.
		        _receiveDone.Reset();
		        clientSocket.BeginReceive(so._buffer, 
		                                  0, 
		                                  so._buffer.Length, 
		                                  0,
		                                  new AsyncCallback(ReceiveCallback), 
		                                  so);
		    }
		    catch(Exception)
		    {
		    	
		    }			    
	    }
	    
	    /// <summary>
	    /// Failures while encoding or starting the send are swallowed, so a lost reply is not
	    /// reported to the caller.
	    /// </summary>
	    private void Send(SocketStateObject socketState, 
	                      string data, 
	                      int encodingType)	
	    {
	    	try
	    	{
		        // Convert the string data to byte data using the requested encoding.
		        byte[] byteData = EncodingString(data, encodingType);
		        Socket handler = socketState._workSocket;
		        // Begin sending the data to the remote device.
		        _sendDone.Reset();
		        handler.BeginSend(byteData, 
		                          0, 
		                          byteData.Length, 
		                          0,
		                          new AsyncCallback(SendCallback), 
		                          socketState);
	    	}
	    	catch(Exception)
	    	{}
	    }

	    /// <summary>
	    /// Completes the send and sets _sendDone only when EndSend succeeds.
	    /// </summary>
	    private void SendCallback(IAsyncResult ar) 
	    {
		    SocketStateObject so = new SocketStateObject(((SocketStateObject)ar.AsyncState)._workSocket,
		                                                 ((SocketStateObject)ar.AsyncState)._name,
		                                                 ((SocketStateObject)ar.AsyncState)._buffer,
		                                                 ((SocketStateObject)ar.AsyncState)._sb);
		    Socket clientSocket = so._workSocket; 	
	        try 
	        {
	            int bytesSent = clientSocket.EndSend(ar);
	            _sendDone.Set();
	        } 
	        catch(Exception)
	        {
	        	//intentionally left blank
	        }	
	    }
	    
	    /// <summary>
	    /// Removes only the first decoder with a matching ID, under the same lock the other threads
	    /// use.
	    /// </summary>
	    private void RemoveRemoteCmdDecoder(string id)	
	    {
	    	lock (_cmdDecoderList)
	    	for(int i = 0 ; i < _cmdDecoderList.Count ; i++)	
	    	{
	    		if (string.Compare(_cmdDecoderList[i].GetID(),id) == 0)	
	    		{
	    			_cmdDecoderList.RemoveAt(i);
	    			return;
	    		}
	    	}
	    }
	    
	    /// <summary>
	    /// For "OK", type 1 gives 4 bytes and type 2 gives 2 bytes. Any other type, including the 0
	    /// that ReceiveCallback starts with, keeps the ASCII bytes computed first.
	    /// </summary>
	    private byte[] EncodingString(string dataString, int type)	
	    {
	    	byte[] dataBytes = new byte[0];
	    	dataBytes = System.Text.Encoding.ASCII.GetBytes(dataString);
	    	switch(type)
		    {
		    	case ENC_NO_ENCODING:
		    		dataBytes = new byte[dataString.Length * sizeof(char)];
		            Buffer.BlockCopy(dataString.ToCharArray(), 
		                             0, 
		                             dataBytes,
		                             0, 
		                             dataBytes.Length);
		    		break;
		    	case ENC_ASCII7BIT:
					 dataBytes = System.Text.Encoding.ASCII.GetBytes(dataString);
		    		break;
		    	default:
		    	break;
		    }
		    return dataBytes;
	    }
	    
	    private string DecodingBytes(byte[] dataBytes, int type)	
	    {
		    string outString = string.Empty ;
		    outString = System.Text.Encoding.ASCII.GetString(dataBytes);
		    char[] dataChars;
		    switch(type)
		    {
		    	case ENC_NO_ENCODING:
		            dataChars = new char[dataBytes.Length / sizeof(char)];
		            Buffer.BlockCopy(dataBytes, 
		                             0, 
		                             dataChars, 
		                             0, 
		                             dataBytes.Length);
		            outString = new String(dataChars);
		    		break;
		    	case ENC_ASCII7BIT:
				    outString = System.Text.Encoding.ASCII.GetString(dataBytes);
		    		break;
		    	default:
		    	break;
		    }
		    return outString ;
	    }
	    
	    /// <summary>
	    /// Returns -1 when there is no interface list, -2 when updating the decoders fails or times
	    /// out, and 0 otherwise. The same interface can be added twice.
	    /// </summary>
	    public int AddCmdInterfaceItem(IRemoteCmd remoteInterface)	
	    {
		    int res = -1;
		    if (_cmdInterfaceList == null)	
		    {
		    	return res;
		    }
		    _cmdInterfaceList.Add(remoteInterface);	
		    _nActiveInterfaces = _cmdInterfaceList.Count;
		    bool setRes = DecoderInterfaceChange();
		    if (setRes == false)	
		    {
		    	res = -2	;
		    }
		    else
		    {
		    	res = 0;	
		    }
		    return res;
	    }
	
	    /// <summary>
	    /// Returns -1 for a missing or empty list, -3 when the interface is not found, -2 when the
	    /// decoder update fails, and 0 on success. Only the first matching entry is removed.
	    /// </summary>
	    public int RemoveCmdInterfaceItem(IRemoteCmd remoteInterface)	
	    {
		    int res = -1;
		    if (_cmdInterfaceList == null)	
		    {
		    	return res;
		    }
		    if (_cmdInterfaceList.Count == 0)
		    {
		    	return res;
		    }
		    bool setRes = _cmdInterfaceList.Remove(remoteInterface);	
		    _nActiveInterfaces = _cmdInterfaceList.Count;
		    if (setRes == true)	
		    {
				setRes = DecoderInterfaceChange();
				if (setRes == false)	
				{
					res = -2	;
				}
				else
				{
					res = 0;	
				}		 
		    }
		    else
		    {
		    	res = -3;	
		    }		    
		    return res;
	    }
	    
	    /// <summary>
	    /// Returns false when an update thread is already running, or when the helper is still
	    /// running after 20 polls of 100 ms. If the helper finishes during the first sleep, timeCnt
	    /// is 1 and the result is true.
	    /// </summary>
	    private bool DecoderInterfaceChange()	
	    {	
	    	int timeCnt = 0;	
		    if (_isRunInterfanceThread)	
		    {
		    	return false;	
		    }
		    else
		    {
		    	_setInterfanceThread	= new Thread(new ThreadStart(DecoderInterfaceChangeLoop));
			    _setInterfanceThread.IsBackground = true;	
			    _isRunInterfanceThread = true;
			    _setInterfanceThread.Start()	;
			    
			   	// If the helper has already ended by this check, there is no wait, and its cleared
			   	// flag makes the result true.
			   	if (_setInterfanceThread != null && _setInterfanceThread.IsAlive)	
			    {
				    while (_isRunInterfanceThread  && (timeCnt < 20))	
				    {
				    	Thread.Sleep(100);	
				    	timeCnt++;	
				    }
				    _setInterfanceThread.Join(200)	;		
				    _setInterfanceThread.Abort()	;		
			    }
		    }
		    
		    if (timeCnt == 20 && _isRunInterfanceThread == true)	
		    {
		    	return false;	
		    }
		    return true;
	    }

	   	
	    /// <summary>
	    /// The break means the body runs at most once. Each decoder's interfaces are cleared and,
	    /// if that reports true, refilled from the current list. Clearing the flag at the end is
	    /// what the waiting caller polls for.
	    /// </summary>
	    private void DecoderInterfaceChangeLoop()	
	    {
	    	int i = 0;
		    while (_isRunInterfanceThread && (_isDecodeDone != 0))	
		    {	
			    lock (_cmdDecoderList)
			    for(int n = 0; n < _cmdDecoderList.Count;n++)	
			    {
				    if (_cmdDecoderList[n].RemoveAllRemoteCmdInterfaceItem() == true)	
				    {
				    	for (i = 0;i < _nActiveInterfaces;i++)	
				    	{
				        	_cmdDecoderList[n].AddRemoteCmdInterfaceItem(_cmdInterfaceList[i]);
				    	}
				    }
			    }
			    break;
		    }
		    _isRunInterfanceThread = false;
	    }
	}
}
