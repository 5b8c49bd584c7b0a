# Stand-in for the PowerShell host API (System.Management.Automation) on Mono: the pwsh side of the
# bridge. The stub's PowerShell class starts one pwsh per PowerShell instance with this script and
# talks to it over stdin/stdout, one JSON line per request and one per answer. Here a real
# [powershell] object in its own runspace replays the commands (AddScript unscoped, so functions
# and variables stay for later invokes) and its results and stream records are sent back.
# The Exchange Online stand-in's session cmdlets (ExchangeOnlineSession.ps1) and the Windows commands
# net and winrm (WindowsCommands.ps1) are loaded first.
#
# Request: {"commands":[{"text":..,"script":true|false,"params":[{"name":..|null,"value":V}]}]}
#   V: null | {"t":"s"|"b"|"v","v":..,"c":type} | {"t":"cred","u":..,"p":..} | {"t":"h","v":id}
#      | {"t":"a","v":[V..]}
# Answer: {"out":[N..],"err":[..],"warn":[..],"verb":[..],"dbg":[..],"prog":[..],"fail":msg|null}
#   N: {"t":"n"} | {"t":"s","v":..} | {"t":"b","v":..} | {"t":"v","c":type,"v":text}
#      | {"t":"l","v":[N..]} | {"t":"o","h":id,"s":text,"p":[[name,N]..]}
$ErrorActionPreference = 'Stop'
$utf8 = [System.Text.UTF8Encoding]::new($false)
$reader = [System.IO.StreamReader]::new([Console]::OpenStandardInput(), $utf8)
$writer = [System.IO.StreamWriter]::new([Console]::OpenStandardOutput(), $utf8)
$writer.AutoFlush = $true

$runspace = [runspacefactory]::CreateRunspace()
$runspace.Open()
$ps = [powershell]::Create()
$ps.Runspace = $runspace
$null = $ps.AddScript('. $args[0]; . $args[1]', $false).AddArgument((Join-Path $PSScriptRoot 'ExchangeOnlineSession.ps1')).AddArgument((Join-Path $PSScriptRoot 'WindowsCommands.ps1')).Invoke()
$ps.Commands.Clear()

# objects sent to the caller, by handle, so that they can come back as arguments
$handles = [System.Collections.Generic.Dictionary[int, object]]::new()

function ConvertFrom-WireValue($node)
{
    if ($null -eq $node) { return $null }
    switch ($node.t)
    {
        's' { return [string]$node.v }
        'b' { return [bool]$node.v }
        'v' { return [System.Management.Automation.LanguagePrimitives]::ConvertTo([string]$node.v, [type]$node.c, [cultureinfo]::InvariantCulture) }
        'cred' { return [pscredential]::new($node.u, (ConvertTo-SecureString -String $node.p -AsPlainText -Force)) }
        'h' { return $handles[[int]$node.v] }
        'a'
        {
            $list = [System.Collections.Generic.List[object]]::new()
            foreach ($item in $node.v) { $list.Add((ConvertFrom-WireValue $item)) }
            return , $list.ToArray()
        }
    }
    throw "Unknown value kind '$($node.t)'."
}

function ConvertTo-WireValue($value, [int]$depth)
{
    if ($null -eq $value) { return @{ t = 'n' } }
    $base = $value
    if ($value -is [psobject]) { $base = $value.psobject.BaseObject }
    if ($base -is [string] -or $base -is [char] -or $base -is [enum]) { return @{ t = 's'; v = $base.ToString() } }
    if ($base -is [bool]) { return @{ t = 'b'; v = $base } }
    if ($base -is [datetime]) { return @{ t = 'v'; c = 'System.DateTime'; v = $base.ToString('o') } }
    if ($base.GetType().IsPrimitive -or $base -is [decimal] -or $base -is [guid]) { return @{ t = 'v'; c = $base.GetType().FullName; v = [System.Management.Automation.LanguagePrimitives]::ConvertTo($base, [string], [cultureinfo]::InvariantCulture) } }
    if ($base -is [System.Collections.IEnumerable] -and $base -isnot [System.Collections.IDictionary] -and $depth -lt 2)
    {
        $items = [System.Collections.Generic.List[object]]::new()
        foreach ($item in $base) { $items.Add((ConvertTo-WireValue $item ($depth + 1))) }
        return @{ t = 'l'; v = $items.ToArray() }
    }
    $node = @{ t = 'o'; s = [string]$value; p = @() }
    if ($depth -eq 0)
    {
        $handle = $handles.Count + 1
        $handles[$handle] = $value
        $node.h = $handle
        $props = [System.Collections.Generic.List[object]]::new()
        foreach ($property in $value.psobject.Properties)
        {
            try { $propertyValue = $property.Value } catch { $propertyValue = $null }
            $props.Add(@($property.Name, (ConvertTo-WireValue $propertyValue 1)))
        }
        $node.p = $props.ToArray()
    }
    return $node
}

function ConvertTo-WireInformation($records)
{
    $list = [System.Collections.Generic.List[object]]::new()
    foreach ($record in $records)
    {
        $command = $null
        $line = $null
        if ($null -ne $record.InvocationInfo)
        {
            if ($null -ne $record.InvocationInfo.MyCommand) { $command = $record.InvocationInfo.MyCommand.Name }
            $line = $record.InvocationInfo.Line
        }
        $list.Add(@{ m = $record.Message; cmd = $command; line = $line })
    }
    return , $list.ToArray()
}

function ConvertTo-WireError($record)
{
    $details = $null
    if ($null -ne $record.ErrorDetails)
    {
        $details = @{ m = $record.ErrorDetails.Message; a = $record.ErrorDetails.RecommendedAction }
    }
    return @{
        m = $record.Exception.Message
        id = $record.FullyQualifiedErrorId
        cat = [int]$record.CategoryInfo.Category
        act = $record.CategoryInfo.Activity
        reason = $record.CategoryInfo.Reason
        det = $details
    }
}

while ($null -ne ($line = $reader.ReadLine()))
{
    $answer = @{ out = @(); err = @(); warn = @(); verb = @(); dbg = @(); prog = @(); fail = $null }
    try
    {
        $request = $line | ConvertFrom-Json -DateKind String
        $ps.Commands.Clear()
        foreach ($command in $request.commands)
        {
            if ($command.script) { $null = $ps.AddScript($command.text, $false) } else { $null = $ps.AddCommand($command.text) }
            foreach ($parameter in $command.params)
            {
                $value = ConvertFrom-WireValue $parameter.value
                if ($null -eq $parameter.name) { $null = $ps.AddArgument($value) } else { $null = $ps.AddParameter($parameter.name, $value) }
            }
        }
        $results = $null
        try
        {
            $results = $ps.Invoke()
        }
        catch
        {
            $exception = $_.Exception
            if ($exception -is [System.Management.Automation.MethodInvocationException] -and $null -ne $exception.InnerException) { $exception = $exception.InnerException }
            $answer.fail = $exception.Message
        }
        $out = [System.Collections.Generic.List[object]]::new()
        foreach ($result in $results) { $out.Add((ConvertTo-WireValue $result 0)) }
        $answer.out = $out.ToArray()
        $errors = [System.Collections.Generic.List[object]]::new()
        foreach ($record in $ps.Streams.Error) { $errors.Add((ConvertTo-WireError $record)) }
        $answer.err = $errors.ToArray()
        $answer.warn = ConvertTo-WireInformation $ps.Streams.Warning
        $answer.verb = ConvertTo-WireInformation $ps.Streams.Verbose
        $answer.dbg = ConvertTo-WireInformation $ps.Streams.Debug
        $progress = [System.Collections.Generic.List[object]]::new()
        foreach ($record in $ps.Streams.Progress) { $progress.Add(@{ pct = $record.PercentComplete; status = $record.StatusDescription; op = $record.CurrentOperation }) }
        $answer.prog = $progress.ToArray()
    }
    catch
    {
        $answer.fail = 'AlteTia pwsh host: ' + $_.Exception.Message
    }
    $ps.Streams.ClearStreams()
    $writer.WriteLine((ConvertTo-Json -InputObject $answer -Depth 12 -Compress))
}
