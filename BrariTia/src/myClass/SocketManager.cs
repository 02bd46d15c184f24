using System;
using System.Threading;
using System.Threading.Tasks;
using SocketIOClient;

namespace BrariTia.myClass
{
    using SocketIO = SocketIOClient.SocketIO;

    public class SocketManager : IDisposable
    {
        private const int DEFAULT_CONNECT_TIMEOUT_MS = 10000;
        private const int DEFAULT_DISCONNECT_TIMEOUT_MS = 3000;
        private const int BASE_RECONNECT_DELAY_MS = 1000;
        private const int MAX_RECONNECT_DELAY_MS = 30000;
        private const int MAX_JITTER_MS = 1000;
        private const int HEALTH_CHECK_INTERVAL_MS = 30000;
        private const int MAX_CONSECUTIVE_FAILURES = 50;
        private const int INITIAL_CONNECT_TIMEOUT_MS = 20000;
        private const int WATCHDOG_INTERVAL_MS = 15000;

        private readonly object _stateLock = new object();
        private readonly string _serverUrl;
        private readonly SemaphoreSlim _operationSemaphore = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim _emitSemaphore = new SemaphoreSlim(1, 1);
        private readonly Random _random = new Random();

        private SocketIO _socket;
        private volatile SocketState _currentState = SocketState.Disconnected;
        private CancellationTokenSource _reconnectCts;
        private CancellationTokenSource _healthCheckCts;
        private CancellationTokenSource _watchdogCts;
        private CancellationTokenSource _disposeCts = new CancellationTokenSource();

        private volatile bool _autoReconnectEnabled = true;
        private int _activeOperations = 0;
        private int _socketInstanceId = 0;
        private int _reconnectAttempt = 0;
        private int _consecutiveFailures = 0;
        private DateTime _lastConnectedTime = DateTime.MinValue;
        private DateTime _lastDisconnectedTime = DateTime.MinValue;
        private bool _disposed = false;

        private System.Collections.Generic.List<string> _registeredEvents = 
            new System.Collections.Generic.List<string>();

        private readonly System.Collections.Generic.Dictionary<string, Action<SocketIOResponse>> _eventCallbacks =
            new System.Collections.Generic.Dictionary<string, Action<SocketIOResponse>>();
        
   
        public event EventHandler<SocketStateChangedEventArgs> StateChanged;
        public event EventHandler Connected;
        public event EventHandler<string> Disconnected;
        public event EventHandler<int> Reconnecting;
        public event EventHandler<SocketErrorEventArgs> Error;

        public SocketState CurrentState { get { lock (_stateLock) { return _currentState; } } }
        public bool IsConnected { get { lock (_stateLock) { return _currentState == SocketState.Connected && _socket?.Connected == true; } } }
        public bool AutoReconnectEnabled
        {
            get { lock (_stateLock) { return _autoReconnectEnabled; } }
            set { lock (_stateLock) { _autoReconnectEnabled = value; } }
        }
        public int ReconnectAttempt { get { lock (_stateLock) { return _reconnectAttempt; } } }
        public DateTime LastConnectedTime { get { lock (_stateLock) { return _lastConnectedTime; } } }
        public SocketIO Socket { get { lock (_stateLock) { return _socket; } } }

        public SocketManager(string serverUrl)
        {
            if (string.IsNullOrEmpty(serverUrl))
                throw new ArgumentNullException(nameof(serverUrl));
            
            _serverUrl = serverUrl;
        }

        public async Task ConnectAsync()
        {
            if (_disposed) return;

            bool needsAction;
            lock (_stateLock)
            {
                needsAction = _currentState == SocketState.Disconnected || 
                              _currentState == SocketState.Disconnecting;
            }

            if (!needsAction)
            {
                return;
            }

            Interlocked.Increment(ref _activeOperations);
            try
            {
                await _operationSemaphore.WaitAsync(_disposeCts.Token);
                try
                {
                    await ConnectInternalAsync();
                }
                finally
                {
                    ReleaseSemaphoreSafely();
                }
                
                StartWatchdog();
            }
            catch (OperationCanceledException)
            {
                // Disposal - exit gracefully
                return;
            }
            finally
            {
                Interlocked.Decrement(ref _activeOperations);
            }
        }

 

        public async Task<bool> ConnectWithRetryAsync(int timeoutMs = INITIAL_CONNECT_TIMEOUT_MS)
        {
            if (_disposed) return false;

            await ConnectAsync();

			DateTime startTime = DateTime.Now;
			while ((DateTime.Now - startTime).TotalMilliseconds < timeoutMs)
			{
                if (_disposed) return false;

                if (IsConnected)
                    return true;

                var state = CurrentState;
                if (state == SocketState.Connecting || state == SocketState.Reconnecting)
                {
				 
                    await Task.Delay(500);
				
                }
                else
                {
                    if (state == SocketState.Disconnected)
                    {
                        await ForceReconnectAsync();
                        await Task.Delay(1000);
                    }
				 
                    await Task.Delay(500);
                }
			}
			 
            if (_disposed) return false;

            if (!IsConnected)
            {
                await ForceReconnectAsync();
            }

            StartWatchdog();

            return IsConnected;
        }

   

        public async Task DisconnectAsync(bool stopAutoReconnect = true)
        {
            if (_disposed) return;
			
            if (stopAutoReconnect)
            {
                lock (_stateLock)
                {
                    _autoReconnectEnabled = false;
                }
            }

            CancelReconnect();
            CancelHealthCheck();
            CancelWatchdog();

            Interlocked.Increment(ref _activeOperations);
            try
            {
                await _operationSemaphore.WaitAsync(_disposeCts.Token);
                try
                {
                    await DisconnectInternalAsync("Manual disconnect requested");
                }
                finally
                {
                    ReleaseSemaphoreSafely();
                }
            }
            catch (OperationCanceledException)
            {
                return;
            }
            finally
            {
                Interlocked.Decrement(ref _activeOperations);
            }
        }

        public void On(string eventName, Action<SocketIOResponse> callback)
        {
            lock (_stateLock)
            {
                if (_socket != null && !_disposed)
                {
                    _socket.On(eventName, callback);
                    _eventCallbacks[eventName] = callback;
                    if (!_registeredEvents.Contains(eventName))
                    {
                        _registeredEvents.Add(eventName);
                    }
                }
            }
        }

      
      

        public void Off(string eventName)
        {
            lock (_stateLock)
            {
                if (_socket != null && !_disposed)
                {
                    try
                    {
                        _socket.Off(eventName);
                    }
                    catch (Exception)
                    {
                       
                    }
                    _registeredEvents.Remove(eventName);
                    _eventCallbacks.Remove(eventName);
                }
            }
        }

        public void OffAll()
        {
            lock (_stateLock)
            {
                if (_socket != null && !_disposed)
                {
                    foreach (var eventName in _registeredEvents.ToArray())
                    {
                        try
                        {
                            _socket.Off(eventName);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    _registeredEvents.Clear();
                    _eventCallbacks.Clear();
                }
            }
        }

        public async Task EmitAsync(string eventName, params object[] data)
        {
            SocketIO socketToUse;
            lock (_stateLock)
            {
                if (_currentState != SocketState.Connected || _socket == null)
                {
                   
                    return;
                }
                socketToUse = _socket;
            }

            try
            {
                await _emitSemaphore.WaitAsync();
            }
            catch (ObjectDisposedException)
            {
                return;
            }

            try
            {
                await socketToUse.EmitAsync(eventName, data);
             
            }
            catch (Exception ex)
            {
               
                OnError(ex, $"EmitAsync: {eventName}");
            }
            finally
            {
                try
                {
                    _emitSemaphore.Release();
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        public async Task ForceReconnectAsync()
        {
            if (_disposed) return;
            
            CancelReconnect();

            Interlocked.Increment(ref _activeOperations);
            try
            {
                await _operationSemaphore.WaitAsync(_disposeCts.Token);
                try
                {
                    if (_disposed) return;
                    await DisconnectInternalAsync("Force reconnect");
                    await Task.Delay(500);
                    if (_disposed) return;
                    await ConnectInternalAsync();
                }
                finally
                {
                    ReleaseSemaphoreSafely();
                }
            }
            catch (OperationCanceledException)
            {
                return;
            }
            finally
            {
                Interlocked.Decrement(ref _activeOperations);
            }
        }

        private async Task ConnectInternalAsync()
        {
            if (_disposed) return;

            lock (_stateLock)
            {
                if (_currentState != SocketState.Disconnected && 
                    _currentState != SocketState.Reconnecting)
                {
                    return;
                }
            }

            try
            {
                await CreateSocketInstanceAsync();

                // Set connecting AFTER successful socket creation
                SetState(SocketState.Connecting, "Starting connection");

                var connectTask = _socket.ConnectAsync();
                var timeoutTask = Task.Delay(DEFAULT_CONNECT_TIMEOUT_MS);

                var completedTask = await Task.WhenAny(connectTask, timeoutTask);

                if (completedTask == timeoutTask)
                {
                    throw new TimeoutException($"Connection timeout after {DEFAULT_CONNECT_TIMEOUT_MS}ms");
                }

                await connectTask;

                // SocketIOClient 3.0.6 ends ConnectAsync once its connect packet is out; Connected follows the server's answer.
                while (_socket?.Connected != true && !timeoutTask.IsCompleted)
                    await Task.Delay(50);

                lock (_stateLock)
                {
                    if (_socket?.Connected == true)
                    {
                        _consecutiveFailures = 0;
                        _reconnectAttempt = 0;
                        _lastConnectedTime = DateTime.Now;
                        SetState(SocketState.Connected, "Connection established");
                        StartHealthCheck();
                      
                    }
                    else
                    {
                        throw new Exception("Socket not connected after ConnectAsync completed");
                    }
                }
            }
            catch (Exception ex)
            {
                lock (_stateLock)
                {
                    _consecutiveFailures++;
                }
                
                OnError(ex, "ConnectInternal");

                SetState(SocketState.Disconnected, $"Connection failed: {ex.Message}");

                if (AutoReconnectEnabled && !_disposed)
                {
                    StartReconnectLoop();
                }
            }
        }

        private async Task CreateSocketInstanceAsync()
        {
            await DisposeCurrentSocketAsync();

            lock (_stateLock)
            {
                _socketInstanceId++;
                var instanceId = _socketInstanceId;

                var options = new SocketIOOptions
                {
                    Transport = SocketIOClient.Transport.TransportProtocol.WebSocket,
                    EIO = 4,
                    Reconnection = false,
                    ConnectionTimeout = TimeSpan.FromMilliseconds(DEFAULT_CONNECT_TIMEOUT_MS)
                };

                _socket = new SocketIO(_serverUrl, options);

                _socket.OnConnected += (sender, e) =>
                {
                    try { HandleSocketConnected(instanceId); }
                    catch (Exception) { }
                };
                
                _socket.OnDisconnected += (sender, e) =>
                {
                    try { HandleSocketDisconnected(instanceId, e); }
                    catch (Exception) { }
                };
                
                _socket.OnError += (sender, e) =>
                {
                    try { HandleSocketError(instanceId, e); }
                    catch (Exception) { }
                };

                foreach (var registered in _eventCallbacks)
                {
                    _socket.On(registered.Key, registered.Value);
                }
                
              
            }
        }
        

        private async Task DisconnectInternalAsync(string reason)
        {
            SocketIO socketToDispose = null;

            lock (_stateLock)
            {
                if (_currentState == SocketState.Disconnected || 
                    _currentState == SocketState.Disposed)
                {
                    return;
                }

                SetState(SocketState.Disconnecting, reason);

                socketToDispose = _socket;
                _socket = null;
                _lastDisconnectedTime = DateTime.Now;
            }

            if (socketToDispose != null)
            {
                await SafeDisposeSocketAsync(socketToDispose);
            }

            SetState(SocketState.Disconnected, reason);
        }

        private async Task DisposeCurrentSocketAsync()
        {
            SocketIO socketToDispose = null;

            lock (_stateLock)
            {
                socketToDispose = _socket;
                _socket = null;
            }

            if (socketToDispose != null)
            {
                await SafeDisposeSocketAsync(socketToDispose);
            }
        }

        private async Task SafeDisposeSocketAsync(SocketIO socket)
        {
            if (socket == null) return;

            try
            {
                if (socket.Connected)
                {
                    var disconnectTask = socket.DisconnectAsync();
                    var timeoutTask = Task.Delay(DEFAULT_DISCONNECT_TIMEOUT_MS);
                    await Task.WhenAny(disconnectTask, timeoutTask);
                }
                socket.Dispose();
            }
            catch (Exception)
            {
            }
        }

        private void StartReconnectLoop()
        {
            CancellationToken token;
            lock (_stateLock)
            {
                if (_reconnectCts != null)
                {
                    return;
                }

                if (!_autoReconnectEnabled || _disposed)
                {
                    return;
                }

                if (_currentState == SocketState.Connected ||
                    _currentState == SocketState.Reconnecting)
                {
                    return;
                }

                _reconnectCts = new CancellationTokenSource();
                token = _reconnectCts.Token;
            }

            // Wrap in try-catch to prevent unobserved exceptions
            Task.Run(async () =>
            {
                try
                {
                    await ReconnectLoopAsync(token);
                }
                catch (Exception)
                {
                    // Catch all exceptions to prevent app crash
                }
            });
        }

        private async Task ReconnectLoopAsync(CancellationToken cancellationToken)
        {
            SetState(SocketState.Reconnecting, "Starting reconnect loop");

            while (!cancellationToken.IsCancellationRequested && 
                   AutoReconnectEnabled && 
                   !_disposed)
            {
                lock (_stateLock)
                {
                    if (_socket?.Connected == true)
                    {
                        break;
                    }

                    if (_consecutiveFailures >= MAX_CONSECUTIVE_FAILURES)
                    {
                        break;
                    }

                    _reconnectAttempt++;
                }

                int currentAttempt;
                lock (_stateLock)
                {
                    currentAttempt = _reconnectAttempt;
                }

                var delay = CalculateReconnectDelay(currentAttempt);

                OnReconnecting(_reconnectAttempt);

                try
                {
                    await Task.Delay(delay, cancellationToken);
                }
                catch (TaskCanceledException)
                {
                    break;
                }
                catch (ObjectDisposedException)
                {
                    break;
                }

                if (cancellationToken.IsCancellationRequested || _disposed)
                    break;

                bool semaphoreAcquired = false;
                Interlocked.Increment(ref _activeOperations);
                try
                {
                    semaphoreAcquired = await _operationSemaphore.WaitAsync(0);
                }
                catch (ObjectDisposedException)
                {
                    // Semaphore disposed during app shutdown
                    Interlocked.Decrement(ref _activeOperations);
                    break;
                }

                if (!semaphoreAcquired)
                {
                    Interlocked.Decrement(ref _activeOperations);
                    continue;
                }

                try
                {
                    await ConnectInternalAsync();

                    if (IsConnected)
                    {
                       
                        break;
                    }
                }
                catch (Exception)
                {
                    
                    continue;
                }
                finally
                {
                    ReleaseSemaphoreSafely();
                    Interlocked.Decrement(ref _activeOperations);
                }
            }

            lock (_stateLock)
            {
                if (_reconnectCts != null)
                {
                    _reconnectCts = null;
                }

                if (_currentState == SocketState.Reconnecting)
                {
                    SetState(SocketState.Disconnected, "Reconnect loop ended");
                }
            }
        }

        private int CalculateReconnectDelay(int attempt)
        {
            int exponentialDelay = BASE_RECONNECT_DELAY_MS * (int)Math.Pow(2, Math.Min(attempt - 1, 10));
            int jitter = _random.Next(0, MAX_JITTER_MS);
            return Math.Min(exponentialDelay + jitter, MAX_RECONNECT_DELAY_MS);
        }

        private void CancelReconnect()
        {
            CancellationTokenSource ctsToCancel;
            lock (_stateLock)
            {
                ctsToCancel = _reconnectCts;
                _reconnectCts = null;
            }

            if (ctsToCancel != null)
            {
                try
                {
                    ctsToCancel.Cancel();
                }
                catch { }
            }
        }

        private void StartHealthCheck()
        {
            CancelHealthCheck();

            CancellationToken token;
            lock (_stateLock)
            {
                if (_disposed) return;
                
                _healthCheckCts = new CancellationTokenSource();
                token = _healthCheckCts.Token;
            }

            Task.Run(async () =>
            {
                try
                {
                    await HealthCheckLoopAsync(token);
                }
                catch (Exception)
                {
                    // Catch all exceptions to prevent app crash
                }
            });
        }

        private async Task HealthCheckLoopAsync(CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested && !_disposed)
            {
                try
                {
                    await Task.Delay(HEALTH_CHECK_INTERVAL_MS, cancellationToken);
                }
                catch (TaskCanceledException)
                {
                    break;
                }
                catch (ObjectDisposedException)
                {
                    break;
                }

                if (cancellationToken.IsCancellationRequested || _disposed) break;

                bool actuallyConnected;
                lock (_stateLock)
                {
                    actuallyConnected = _currentState == SocketState.Connected && _socket?.Connected == true;
                }

                if (!actuallyConnected && AutoReconnectEnabled && !_disposed)
                {
                    SetState(SocketState.Disconnected, "Health check failed");
                    OnDisconnected("Health check detected disconnection");
                    StartReconnectLoop();
                    break;
                }
            }
        }

        private void CancelHealthCheck()
        {
            CancellationTokenSource ctsToCancel;
            lock (_stateLock)
            {
                ctsToCancel = _healthCheckCts;
                _healthCheckCts = null;
            }

            if (ctsToCancel != null)
            {
                try
                {
                    ctsToCancel.Cancel();
                }
                catch { }
            }
        }

        // Watchdog to ensure reconnection happens
        private void StartWatchdog()
        {
            CancelWatchdog();

            CancellationToken token;
            lock (_stateLock)
            {
                if (_disposed) return;
                
                _watchdogCts = new CancellationTokenSource();
                token = _watchdogCts.Token;
            }

            Task.Run(async () =>
            {
                try
                {
                    await WatchdogLoopAsync(token);
                }
                catch (Exception)
                {
                    // Catch all exceptions to prevent app crash
                }
            });
        }

        private async Task WatchdogLoopAsync(CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested && !_disposed && _autoReconnectEnabled)
            {
                try
                {
                    await Task.Delay(WATCHDOG_INTERVAL_MS, cancellationToken);
                }
                catch (TaskCanceledException)
                {
                    break;
                }
                catch (ObjectDisposedException)
                {
                    break;
                }

                if (cancellationToken.IsCancellationRequested) break;

                SocketState stateCheck;
                bool reconnectCtsCheck;
                lock (_stateLock)
                {
                    stateCheck = _currentState;
                    reconnectCtsCheck = (_reconnectCts != null);
                }

                // If stuck in bad state without reconnect loop, restart it
                if (stateCheck != SocketState.Connected && 
                    stateCheck != SocketState.Connecting && 
                    stateCheck != SocketState.Reconnecting &&
                    stateCheck == SocketState.Disconnected &&
                    !reconnectCtsCheck)
                {
                    lock (_stateLock)
                    {
                        _consecutiveFailures = 0;
                        _reconnectAttempt = 0;
                    }
                    StartReconnectLoop();
                }
            }
        }

        private void CancelWatchdog()
        {
            CancellationTokenSource ctsToCancel;
            lock (_stateLock)
            {
                ctsToCancel = _watchdogCts;
                _watchdogCts = null;
            }

            if (ctsToCancel != null)
            {
                try
                {
                    ctsToCancel.Cancel();
                }
                catch { }
            }
        }

        private void HandleSocketConnected(int instanceId)
        {
            lock (_stateLock)
            {
                if (instanceId != _socketInstanceId)
                {
                    return;
                }
            }

            lock (_stateLock)
            {
                _consecutiveFailures = 0;
                _reconnectAttempt = 0;
                _lastConnectedTime = DateTime.Now;
            }

            SetState(SocketState.Connected, "Socket connected event received");
            OnConnected();

            StartHealthCheck();
        }

        private void HandleSocketDisconnected(int instanceId, string reason)
        {
            lock (_stateLock)
            {
                if (instanceId != _socketInstanceId)
                {
                    return;
                }

                if (_currentState == SocketState.Disconnecting || _currentState == SocketState.Disposed)
                {
                    return;
                }
            }

            CancelHealthCheck();

            lock (_stateLock)
            {
                _lastDisconnectedTime = DateTime.Now;
            }

            SetState(SocketState.Disconnected, reason ?? "Socket disconnected");
            OnDisconnected(reason);

            if (AutoReconnectEnabled && !_disposed)
            {
                StartReconnectLoop();
            }
        }

        private void HandleSocketError(int instanceId, string error)
        {
            lock (_stateLock)
            {
                if (instanceId != _socketInstanceId)
                {
                    return;
                }
            }

            OnError(new Exception(error), "Socket.OnError");
        }

        private void SetState(SocketState newState, string reason)
        {
            SocketState previousState;
            lock (_stateLock)
            {
                if (_currentState == newState)
                    return;

                previousState = _currentState;
                _currentState = newState;
            }

            try
            {
                StateChanged?.Invoke(this, new SocketStateChangedEventArgs(previousState, newState, reason));
            }
            catch (Exception)
            {
            }
        }

        private void OnConnected()
        {
            try
            {
                Connected?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception)
            {
            }
        }

        private void OnDisconnected(string reason)
        {
            try
            {
                Disconnected?.Invoke(this, reason);
            }
            catch (Exception)
            {
            }
        }

        private void OnReconnecting(int attempt)
        {
            try
            {
                Reconnecting?.Invoke(this, attempt);
            }
            catch (Exception)
            {
            }
        }

        private void OnError(Exception exception, string context)
        {
            try
            {
                Error?.Invoke(this, new SocketErrorEventArgs(exception, context));
            }
            catch (Exception)
            {
            }
        }

        [System.Diagnostics.Conditional("DEBUG")]
        private void Log(string action, string details)
        {
        }

        private static bool IsDebugMode
        {
            get
            {
#if DEBUG
                return true;
#else
                return false;
#endif
            }
        }

        private void ThrowIfDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(SocketManager));
        }

        private void ReleaseSemaphoreSafely()
        {
            try
            {
                if (!_disposed)
                {
                    _operationSemaphore.Release();
                }
            }
            catch (ObjectDisposedException)
            {
                // Semaphore already disposed - this is OK during shutdown
            }
            catch (SemaphoreFullException)
            {
                // Semaphore count exceeded - should not happen but handle it
            }
        }

  

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            lock (_stateLock)
            {
                _disposed = true;
                _autoReconnectEnabled = false;
            }

            if (disposing)
            {
                CancelReconnect();
                CancelHealthCheck();
                CancelWatchdog();

                try { _disposeCts?.Cancel(); } catch { }

                Task.Run(async () =>
                {
                    try
                    {
                        var waitStart = DateTime.Now;
                        while (_activeOperations > 0 && 
                               (DateTime.Now - waitStart).TotalMilliseconds < 200)
                        {
                            await Task.Delay(20);
                        }

                        await DisposeCurrentSocketAsync();
                    }
                    catch { }
                });

                try { _operationSemaphore?.Dispose(); } catch { }
                try { _emitSemaphore?.Dispose(); } catch { }
            }

            if (disposing)
            {
                SetState(SocketState.Disposed, "Disposed");
            }
        }

        ~SocketManager()
        {
            try
            {
                Dispose(false);
            }
            catch { }
        }

        #endregion
    }
}
