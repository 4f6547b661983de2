#!PERL_BIN_DIR_VALUE/perl
# PriviTec database loader: deployed to the PriviTec scripts directory while PriviTec Manager loads
# or unloads the database, then removed. Each request names an action; the answer is
# <response status="success"/> or <response status="failure" message="..."/>.
use strict;
use CGI;
use DBI;

my $DB_TYPE = 'DB_TYPE_VALUE';
my $DB_CONNECTION = 'DB_CONNECTION_VALUE';

my %COLUMNS = (
	user      => [qw(userId admin userName password firstName lastName email lastGroupId)],
	group     => [qw(groupId groupIndexed title description toplevel numItems lastItemId lastModified)],
	item      => [qw(itemId itemIndex title description bookmark checked linkToGroupId linkViewArchived
	                 linkViewSubLists linkViewEmptyLists priority category include lastModified)],
	publish   => [qw(userId groupId publishUserId lastModified)],
	advertise => [qw(advertiseId title url imageUrl)],
	sequence  => [qw(name value)],
);

my $q = CGI->new;

sub respond {
	my ($status, $message) = @_;
	print "Content-Type: text/xml\r\n\r\n";
	print "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n";
	if (defined $message) {
		$message =~ s/&/&amp;/g; $message =~ s/</&lt;/g; $message =~ s/>/&gt;/g; $message =~ s/"/&quot;/g;
		$message =~ s/\s+$//;
		print "<response status=\"$status\" message=\"$message\"/>\n";
	} else {
		print "<response status=\"$status\"/>\n";
	}
}

sub connectDb {
	if ($DB_TYPE eq 'csvdb') {
		die "CSV database directory $DB_CONNECTION does not exist\n" unless -d $DB_CONNECTION;
		return DBI->connect("dbi:CSV:", undef, undef,
			{ f_dir => $DB_CONNECTION, RaiseError => 1, PrintError => 0 });
	} elsif ($DB_TYPE eq 'mysql') {
		# name[:server:port][,user,password]
		my ($location, $user, $password) = split(/,/, $DB_CONNECTION, 3);
		my ($name, $server, $port) = split(/:/, $location);
		my $dsn = "dbi:mysql:database=$name";
		$dsn .= ";host=$server;port=$port" if defined $server && length $server;
		return DBI->connect($dsn, $user, $password, { RaiseError => 1, PrintError => 0 });
	}
	die "unsupported database type $DB_TYPE\n";
}

# table names carry user and group ids: letters, digits and underscores only
sub id {
	my ($name) = @_;
	my $value = $q->param($name);
	die "missing or invalid $name\n" unless defined $value && $value =~ /^\w+$/;
	return $value;
}

sub tableNames {
	my ($dbh) = @_;
	my @names;
	if ($DB_TYPE eq 'csvdb') {
		opendir(my $dir, $DB_CONNECTION) or die "cannot read $DB_CONNECTION: $!\n";
		@names = grep { /^oc_\w+$/ && -f "$DB_CONNECTION/$_" } readdir($dir);
		closedir($dir);
	} else {
		@names = map { $_->[0] } @{ $dbh->selectall_arrayref("SHOW TABLES LIKE 'oc\\_%'") };
	}
	return @names;
}

sub tableExists {
	my ($dbh, $table) = @_;
	return scalar grep { $_ eq $table } tableNames($dbh);
}

sub createTable {
	my ($dbh, $table, $kind) = @_;
	die "table $table already exists\n" if tableExists($dbh, $table);
	my $type = ($kind eq 'item' || $kind eq 'group') ? 'TEXT' : 'VARCHAR(255)';
	$type = 'VARCHAR(255)' if $DB_TYPE eq 'csvdb';
	$dbh->do("CREATE TABLE $table (" . join(", ", map { "$_ $type" } @{ $COLUMNS{$kind} }) . ")");
}

sub insertRow {
	my ($dbh, $table, $kind) = @_;
	die "table $table does not exist\n" unless tableExists($dbh, $table);
	my @columns = @{ $COLUMNS{$kind} };
	my @values = map { my $v = $q->param($_); defined $v ? $v : '' } @columns;
	$dbh->do("INSERT INTO $table (" . join(", ", @columns) . ") VALUES (" . join(", ", map { '?' } @columns) . ")",
		undef, @values);
}

eval {
	my $action = $q->param('action') || '';
	my $dbh = connectDb();
	if ($action eq 'checkDbExists') {
		die "database has no PriviTec tables\n" unless tableExists($dbh, 'oc_user');
	} elsif ($action eq 'unloadDb') {
		foreach my $table (tableNames($dbh)) {
			$dbh->do("DROP TABLE $table");
		}
	} elsif ($action eq 'createUserTable') {
		createTable($dbh, 'oc_user', 'user');
	} elsif ($action eq 'insertUser') {
		insertRow($dbh, 'oc_user', 'user');
	} elsif ($action eq 'createGroupTable') {
		createTable($dbh, 'oc_group_' . id('userId'), 'group');
	} elsif ($action eq 'insertGroup') {
		insertRow($dbh, 'oc_group_' . id('userId'), 'group');
	} elsif ($action eq 'createItemTable') {
		createTable($dbh, 'oc_item_' . id('userId') . '_' . id('groupId'), 'item');
	} elsif ($action eq 'insertItem') {
		insertRow($dbh, 'oc_item_' . id('userId') . '_' . id('groupId'), 'item');
	} elsif ($action eq 'createPublishTable') {
		createTable($dbh, 'oc_publish', 'publish');
	} elsif ($action eq 'createAdvertiseTable') {
		createTable($dbh, 'oc_advertise', 'advertise');
	} elsif ($action eq 'createSequenceTable') {
		createTable($dbh, 'oc_sequence', 'sequence');
	} else {
		die "unknown action '$action'\n";
	}
	$dbh->disconnect;
	1;
} or do {
	my $error = $@;
	respond('failure', $error);
	exit 0;
};
respond('success');
